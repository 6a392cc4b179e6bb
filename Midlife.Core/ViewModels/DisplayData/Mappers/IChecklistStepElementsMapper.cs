/*
 * Declares a synchronous mapper that returns element view models for the step with the given id
 * within a checklist.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;
using Midlife.Core.Behaviors.Content;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public interface IChecklistStepElementsMapper
    {
        IList<ElementViewModel> GetElements(Behaviors.Content.Checklist checklist, string stepId);
    }
}
