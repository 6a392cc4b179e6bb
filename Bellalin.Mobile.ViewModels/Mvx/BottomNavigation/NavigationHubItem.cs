/*
 * Immutable description of one bottom-navigation tab: its title, image key and target view-model
 * type, plus an optional analytics page tag and context.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Mvx.BottomNavigation
{
	[ExcludeFromCodeCoverage]
	public sealed class NavigationHubItem
	{
		public string Title { get; }
		public string ImageKey { get; }
		public System.Type ViewModelType { get; }

		// Analytics
		public string PageTag { get; }
		public IDictionary<string, object> PageContext { get; }

		public NavigationHubItem(string title, string imageKey, System.Type viewModelType, string pageTag = null, IDictionary<string, object> pageContext = null)
		{
			Title = title;
			ImageKey = imageKey;
			ViewModelType = viewModelType;
			PageTag = pageTag;
			PageContext = pageContext;
		}
	}
}
