/*
 * Lists three toolbar themes; Primary has the value zero, so it is the enum's default.
 */
namespace Bellalin.Mobile.Views.Droid.Mvx.BottomNavigation
{
    public enum ToolbarTheme
    {
        Primary,
        PrimaryIcon,
        Secondary
    }
}
