/*
 * Internal or External web navigation; Internal is zero, the default.
 */
namespace Bellalin.Mobile.Models.Events
{
    public enum WebNavigationType
    {
        Internal,
        External
    }
}
