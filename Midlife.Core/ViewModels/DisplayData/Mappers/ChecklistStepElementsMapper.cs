/*
 * Turns one step of a checklist into a flat list of element view models. The step's image, info
 * heading and info body always come first. An actions heading and one large action element per
 * step action follow only when the step has actions. Each action's command comes from the injected
 * step command creator.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.ViewModels.DisplayData.Commands;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public class ChecklistStepElementsMapper : IChecklistStepElementsMapper
    {
        private readonly IChecklistStepCommandCreator _stepCommandCreator;

        public ChecklistStepElementsMapper(IChecklistStepCommandCreator stepCommandCreator)
        {
            _stepCommandCreator = stepCommandCreator;
        }

        public IList<ElementViewModel> GetElements(Behaviors.Content.Checklist checklist, string stepId)
        {
            // First throws InvalidOperationException when no step has the given id. If ids repeat,
            // the earliest matching step is used.
            ChecklistStep checklistStep = checklist.Steps.First(s => s.Id == stepId);

            var displayData = new List<ElementViewModel>
            {
                new ElementImageViewModel(new ImageData(ImageSource.Url, checklistStep.Image), ImageSize.Large),
                new ElementTextViewModel(checklistStep.InfoTitle, ElementTextStyle.Heading3BoldSecondary),
                new ElementTextViewModel(checklistStep.InfoBody, ElementTextStyle.BodyRegularSecondary)
            };

            // When the action list is null or empty, the actions heading is skipped as well, so no
            // title appears without actions under it.
            if (checklistStep.Actions.IsNotNullOrEmpty())
            {
                displayData.Add(new ElementTextViewModel(checklistStep.ActionsTitle, ElementTextStyle.Heading3BoldSecondary));

                List<ElementLargeActionViewModel> actions = checklistStep.Actions.Select(action => CreateElementLargeActionForStepAction(action)).ToList();

                displayData.AddRange(actions);
            }

            return displayData;
        }

       /// <summary>
       /// Maps one step action to a large action element with the action's title and description.
       /// The third argument is passed as null, and the fourth is a command built for this specific
       /// action.
       /// </summary>
       private ElementLargeActionViewModel CreateElementLargeActionForStepAction(ChecklistStepAction stepAction) =>
            new ElementLargeActionViewModel(stepAction.Title, stepAction.Description, null, _stepCommandCreator.CreateActionCommand(stepAction));
    }
}
