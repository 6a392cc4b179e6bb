/*
 * Declares a parameterless asynchronous mapper that returns a list of base display data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public interface IChecklistDisplayDataMapper
    {
        Task<IList<BaseDisplayData>> GetDisplayData();
    }
}
