/*
 * Declares no members, so the type itself is the entire message.
 */
namespace Bellalin.Mobile.Models.Events
{
    public class PolicyValidationStartedEvent
    {
    }
}
