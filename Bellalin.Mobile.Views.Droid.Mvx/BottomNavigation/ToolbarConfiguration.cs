/*
 * Immutable pair of a toolbar theme and an optional title, which defaults to null.
 */
namespace Bellalin.Mobile.Views.Droid.Mvx.BottomNavigation
{
	public class ToolbarConfiguration
	{
		public ToolbarTheme Theme { get; }

		public string Title { get; }

		public ToolbarConfiguration(ToolbarTheme theme, string title = null)
		{
			Theme = theme;
			Title = title;
		}
	}
}
