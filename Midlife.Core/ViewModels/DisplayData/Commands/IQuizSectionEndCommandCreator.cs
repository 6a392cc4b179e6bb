/*
 * Declares a creator that builds a continue command from section-end navigation data plus an
 * analytics tag.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Midlife.Core.ViewModels.Quiz;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public interface IQuizSectionEndCommandCreator
    {
        IAsyncCommand CreateContinueCommand(QuizSectionEndNavigationData sectionEndNavigationData, string analyticsTag);
    }
}
