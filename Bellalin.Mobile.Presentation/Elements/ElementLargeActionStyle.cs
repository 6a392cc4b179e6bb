/*
 * Large action styles, with no aliases. Default is zero.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    public enum ElementLargeActionStyle
    {
        Default,
        Tertiary,
        Dark,
        Promotional,
        White,
        DarkGreen,
        LightGreen,
        LightBlue
    }
}
