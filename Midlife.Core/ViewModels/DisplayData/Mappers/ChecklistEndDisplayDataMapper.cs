/*
 * Builds the end page of one checklist from the stored content: the page title and tag, the text,
 * an image loaded from a URL and two buttons. Each button is a title paired with a command. The
 * onward command needs only the action tag, while the finish command also gets the caller's
 * journey source view model, passed through unchanged.
 */
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.ViewModels.Checklist;
using Midlife.Core.ViewModels.DisplayData.Commands;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public class ChecklistEndDisplayDataMapper : IChecklistEndDisplayDataMapper
    {
        private readonly IBasicRepository<MidlifeContent> _midlifeContentRepository;
        private readonly IChecklistEndCommandCreator _commandCreator;

        public ChecklistEndDisplayDataMapper(IBasicRepository<MidlifeContent> midlifeContentRepository, IChecklistEndCommandCreator commandCreator)
        {
            _midlifeContentRepository = midlifeContentRepository;
            _commandCreator = commandCreator;
        }
        
        public async Task<ChecklistEndDisplayData> GetDisplayData(string checklistId, string journeySourceViewModel)
        {
            MidlifeContent midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();
            // First throws when no checklist has this id; with duplicate ids, the earliest one in
            // the list wins.
            ChecklistEnd checklistEnd = midlifeContent.Checklists.Items.First(i => i.Id == checklistId).End;

            // The image source is marked as a URL, so checklistEnd.Image is treated as a web
            // address.
            return new ChecklistEndDisplayData
            {
                PageTitle = checklistEnd.PageTitle,
                PageTag = checklistEnd.PageTag,
                Title = checklistEnd.Title,
                Body = checklistEnd.Body,
                Image = new ImageData(ImageSource.Url, checklistEnd.Image),
                OnwardJourneyCommand = CreateOnwardCommand(checklistEnd.OnwardJourneyAction),
                FinishCommand = CreateFinishCommand(checklistEnd.FinishAction, journeySourceViewModel)
            };
        }

        private System.Tuple<string, IAsyncCommand> CreateOnwardCommand(MidlifeContentAction action)
        {
            IAsyncCommand command = _commandCreator.GetOnwardJourneyCommand(action.ActionTag);
            return new System.Tuple<string, IAsyncCommand>(action.Title, command);
        }
        
        /// <summary>
        /// Unlike the onward command, the finish command also receives the journey's source view
        /// model name exactly as the caller gave it.
        /// </summary>
        private System.Tuple<string, IAsyncCommand> CreateFinishCommand(MidlifeContentAction action, string journeySourceViewModel)
        {
            IAsyncCommand command = _commandCreator.GetFinishCommand(action.ActionTag, journeySourceViewModel);
            return new System.Tuple<string, IAsyncCommand>(action.Title, command);
        }
    }
}
