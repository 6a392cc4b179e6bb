/*
 * Builds the composite key for a message action by joining the message Id and the action title
 * with a hyphen. For example, "m1" and "Open" give "m1-Open".
 */
using Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Repositories.Messages
{
    public static class MessageActionIdCreate
    {
        public static string CreateId(string messageId, string actionTitle)
        {
            Throw.IfNullOrEmpty(messageId, nameof(messageId));
            Throw.IfNullOrEmpty(actionTitle, nameof(actionTitle));

            return $"{messageId}-{actionTitle}";
        }
    }
}
