/*
 * Maps each checklist to a proposition card whose tap command opens that checklist at its first
 * step. The destination decides which of the checklist's two actions supplies the button title and
 * action tag, and which view model name goes into the command. The work is synchronous, and the
 * result is wrapped in a completed task.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.DisplayData.Propositions;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.ViewModels.DisplayData.Commands;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public class ChecklistCardDisplayDataMapper : IChecklistCardDisplayDataMapper
    {
        private readonly IChecklistCardCommandCreator _commandCreator;

        public ChecklistCardDisplayDataMapper(IChecklistCardCommandCreator commandCreator)
        {
            _commandCreator = commandCreator;
        }

        public Task<IList<PropositionDisplayData>> GetDisplayData(IList<Midlife.Core.Behaviors.Content.Checklist> checklists, ChecklistCardDestination destination)
        {
            // Select is lazy; the List constructor below runs CreateProposition once per
            // checklist, in input order.
            var children = checklists.Select(i => CreateProposition(i, destination));
            return Task.FromResult<IList<PropositionDisplayData>>(new List<PropositionDisplayData>(children));
        }

        private PropositionDisplayData CreateProposition(Midlife.Core.Behaviors.Content.Checklist checklist, ChecklistCardDestination destination)
        {
            string actionTag;
            string actionTitle;
            string viewModelName;

            // Any destination other than Home falls through to the overview action and the
            // overview view model name.
            if (destination == ChecklistCardDestination.Home)
            {
                actionTag = checklist.HomeAction.ActionTag;
                actionTitle = checklist.HomeAction.Title;
                viewModelName = "HomeViewModel";
            }
            else
            {
                actionTag = checklist.OverviewAction.ActionTag;
                actionTitle = checklist.OverviewAction.Title;
                viewModelName = "ChecklistOverviewViewModel";
            }
            // First throws when a checklist has no steps, so every checklist passed in needs at
            // least one step.
            var command = _commandCreator.CreateFindOutMoreCommand(checklist.Id, checklist.Steps.First().Id, viewModelName, actionTag);
            
            return new PropositionDisplayData
            {
                Title = checklist.Title,
                Description = checklist.Body,
                ImageData = new ImageData(ImageSource.Url, checklist.Image),
                CallToActionTitle = actionTitle,
                DisplayDataTappedCommand = command
            };
        }
    }
}
