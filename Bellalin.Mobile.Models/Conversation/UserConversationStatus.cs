/*
 * Conversation states, defaulting to Unknown; Busy is an alias of ProcessingUserResponse.
 */
namespace Bellalin.Mobile.Models.Conversation
{
    public enum UserConversationStatus
    {
        Unknown,
        Idle,
        WaitingForUserResponse,
        ProcessingUserResponse,
        Ended,
        InProgress,
        NotStarted,
        Busy = ProcessingUserResponse,
    }
}
