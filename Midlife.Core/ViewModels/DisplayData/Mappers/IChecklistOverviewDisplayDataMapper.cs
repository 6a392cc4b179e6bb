/*
 * Declares a parameterless asynchronous mapper that returns overview display data.
 */
using System.Threading.Tasks;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public interface IChecklistOverviewDisplayDataMapper
    {
        Task<ChecklistOverviewDisplayData> GetDisplayData();
    }
}
