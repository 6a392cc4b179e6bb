/*
 * Contract for deciding on, counting and starting app review prompts.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.AppReview
{
    public interface IAppReviewBehavior
    {
        int MaxReviewPrompts { get; }

        Task<bool> ShouldPromptForReviewAtStartup();

        void ReviewApp();
        Task<int> GetAppReviewPromptCount();
    }
}
