/*
 * Contract for running the pending user feedback flow and resetting feedback.
 */
using System.Threading.Tasks;

namespace Midlife.Core.Behaviors.Analytics
{
    public interface IUserFeedbackBehavior
    {
        Task PerformUserFeedback();

        void ResetFeedback();
    }
}
