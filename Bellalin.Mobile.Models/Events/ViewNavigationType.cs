/*
 * Navigation kinds Push and Root, with Unknown as the zero default.
 */
namespace Bellalin.Mobile.Models.Events
{
    public enum ViewNavigationType
    {
        Unknown,
        Push,
        Root
    }
}
