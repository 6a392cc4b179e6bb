/*
 * Two menu themes, primary and secondary, fixed at 0 and 1.
 */
namespace Bellalin.Mobile.Presentation.Droid.Menus
{
    public enum MenuTheme
    {
        Primary = 0,
        Secondary = 1
    }
}
