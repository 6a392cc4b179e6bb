/*
 * Stored feedback state; QuizResultBehavior sets the pending flag and increments the count on each
 * finalized quiz.
 */
using System.Diagnostics.CodeAnalysis;

namespace Midlife.Core.Repositories.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class UserFeedbackStatus
    {
        public bool IsUserFeedbackPending { get; set; } = false;
        public int  QuizCompletedCount    { get; set; } = 0;
    }
}
