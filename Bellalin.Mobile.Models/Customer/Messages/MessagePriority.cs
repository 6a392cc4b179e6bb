/*
 * Priorities are numbered from Unknown 0 to High 3, so numeric comparison orders them.
 */
namespace Bellalin.Mobile.Models.Customer.Messages
{
    public enum MessagePriority
    {
        Unknown,
        Low,
        Medium,
        High
    }
}
