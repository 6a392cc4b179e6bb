/*
 * Empty marker event that QuizResultBehavior publishes once a finalized result is stored.
 */
namespace Midlife.Core.Models.Events
{
    public sealed class QuizCompletedEvent
    {
    }
}
