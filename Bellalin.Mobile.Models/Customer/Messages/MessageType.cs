/*
 * Message lifetime kinds; Unknown is zero, the default.
 */
namespace Bellalin.Mobile.Models.Customer.Messages
{
    public enum MessageType
    {
        Unknown,
        TimeLimited,
        Persistent
    }
}
