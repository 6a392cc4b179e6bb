/*
 * Declares a parameterless asynchronous mapper that returns a single base display data item.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public interface IMotIntroDisplayDataMapper
    {
        Task<BaseDisplayData> GetDisplayData();
    }
}
