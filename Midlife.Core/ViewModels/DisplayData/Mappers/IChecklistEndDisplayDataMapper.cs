/*
 * Declares an asynchronous mapper that produces end display data from a checklist id and a journey
 * source view model name.
 */
using System.Threading.Tasks;
using Midlife.Core.ViewModels.Checklist;
using Midlife.Core.ViewModels.DisplayData.Mappers;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public interface IChecklistEndDisplayDataMapper
    {
        Task<ChecklistEndDisplayData> GetDisplayData(string checklistId, string journeySourceViewModel);
    }
}
