/*
 * Two-value enumeration; Unknown comes first, so it is the default value.
 */
namespace Bellalin.Mobile.Models.AsyncChat
{
    public enum SupportChannelType
    {
        Unknown,
        AsyncChat
    }
}
