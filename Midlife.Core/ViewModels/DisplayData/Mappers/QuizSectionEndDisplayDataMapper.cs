/*
 * Builds what the quiz section end screen shows. GetDisplayData loads the full content from the
 * repository and picks the section end for the current section. It packs that section end's page
 * title, title, body, image, page tag and a call to action into an immutable
 * QuizSectionEndDisplayData. The call to action pairs the action's title with a continue command
 * built from the incoming navigation data and the action's tag.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.Behaviors.Quiz;
using Midlife.Core.ViewModels.DisplayData.Commands;
using Midlife.Core.ViewModels.Quiz;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public class QuizSectionEndDisplayDataMapper : IQuizSectionEndDisplayDataMapper
    {
        private readonly IBasicRepository<MidlifeContent> _contentRepository;
        private readonly IQuizSectionEndCommandCreator _commandCreator;

        public QuizSectionEndDisplayDataMapper(
            IBasicRepository<MidlifeContent> contentRepository,
            IQuizSectionEndCommandCreator commandCreator)
        {
            _contentRepository = contentRepository;
            _commandCreator = commandCreator;
        }

        public async Task<QuizSectionEndDisplayData> GetDisplayData(
            QuizSectionEndNavigationData sectionEndNavigationData)
        {
            // Content is fetched from the repository on every call; this mapper keeps no copy of
            // it.
            MidlifeContent midlifeContent = await _contentRepository.Get<MidlifeContent>();

            // CurrentSection counts from 1 while Sections is indexed from 0, so section 2 reads
            // Sections[1].
            QuizSectionEnd sectionEnd = midlifeContent.Quiz.Sections[sectionEndNavigationData.CurrentSection - 1].SectionEnd;
            ImageData imageData = new ImageData(ImageSource.Resource, sectionEnd.Image);
            // The continue command receives the navigation data unchanged, together with the
            // section end's action tag.
            IAsyncCommand command = _commandCreator.CreateContinueCommand(sectionEndNavigationData, sectionEnd.Action.ActionTag);
            var callToAction = new System.Tuple<string, IAsyncCommand>(
                sectionEnd.Action.Title,
                command);

            return new QuizSectionEndDisplayData(
                sectionEnd.PageTitle,
                sectionEnd.Title,
                sectionEnd.Body,
                imageData,
                sectionEnd.PageTag,
                callToAction);
        }
    }

    /// <summary>
    /// Read-only holder whose values are set once in the constructor. Command pairs the button
    /// label with the command that the button runs.
    /// </summary>
    public class QuizSectionEndDisplayData
    {
        public string PageTitle { get; }
        public string Title { get; }
        public string Body { get; }
        public ImageData Image { get; }
        public string PageTag { get; }
        public System.Tuple<string, IAsyncCommand> Command { get; }

        public QuizSectionEndDisplayData(
            string pageTitle,
            string title,
            string body,
            ImageData image,
            string pageTag,
            System.Tuple<string, IAsyncCommand> command)
        {
            PageTitle = pageTitle;
            Title = title;
            Body = body;
            Image = image;
            PageTag = pageTag;
            Command = command;
        }
    }
}
