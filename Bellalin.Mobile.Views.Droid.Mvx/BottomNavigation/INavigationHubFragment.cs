/*
 * Lets a fragment expose its toolbar configuration through a read-only property.
 */
namespace Bellalin.Mobile.Views.Droid.Mvx.BottomNavigation
{
    public interface INavigationHubFragment
    {
        ToolbarConfiguration ToolbarConfig { get; }
    }
}
