/*
 * Provides the base for a bottom-navigation hub whose tabs come from the subclass's
 * GetNavigationHubItems. SetUp must run before the other members use NavigationHubItems. It copies
 * the items, marks them initialised, makes the first tab current in the navigation monitor and
 * reports analytics for it. Selecting a tab repeats the analytics report and the monitor update.
 * The back-press and interaction hooks are empty by default and exist for subclasses to override.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.Navigation;

namespace Bellalin.Mobile.ViewModels.Mvx.BottomNavigation
{
	public abstract class NavigationHubViewModel : BaseViewModel
	{
		private readonly IAnalyticsTracker _analyticsTracker;
		private readonly INavigationMonitor _navigationMonitor;

		protected abstract IList<NavigationHubItem> GetNavigationHubItems();

		public IList<NavigationHubItem> NavigationHubItems { get; private set; }

		public bool IsNavigationHubItemsInitialized { get; private set; }

		protected NavigationHubViewModel(IAnalyticsTracker analyticsTracker, INavigationMonitor navigationMonitor)
		{
			_analyticsTracker = analyticsTracker;
			_navigationMonitor = navigationMonitor;
		}

		/// <summary>
		/// Throws InvalidOperationException when the subclass's list fails IsNotNullOrEmpty.
		/// Copying into a new list keeps later changes to the subclass's list out of
		/// NavigationHubItems.
		/// </summary>
		public void SetUp()
		{
			var navigationHubItems = GetNavigationHubItems();

			if (navigationHubItems.IsNotNullOrEmpty())
			{
				NavigationHubItems = new List<NavigationHubItem>(navigationHubItems);
				IsNavigationHubItemsInitialized = true;

				_navigationMonitor.CurrentTabName = NavigationHubItems[0].Title;
			}
			else
			{
				throw new InvalidOperationException("Without any Nav Hub Items the app cannot function correctly");
			}

			TrackNavigationItemSelected(NavigationHubItems.FirstOrDefault());
		}

		/// <summary>
		/// Returns null for an out-of-range index instead of throwing; with three items, index 3 or
		/// -1 gives null and index 2 gives the last item.
		/// </summary>
		public NavigationHubItem GetNavigationItemAtIndex(int index)
		{
			NavigationHubItem navigationItem = null;

			if (index >= 0 && index < NavigationHubItems.Count && NavigationHubItems.Any())
			{
				navigationItem = NavigationHubItems[index];
			}

			return navigationItem;
		}

		/// <summary>
		/// A null item is ignored, so neither analytics nor the current tab name change.
		/// </summary>
		public void NavigationItemSelected(NavigationHubItem navigationHubItem)
		{
			if (navigationHubItem != null)
			{
				TrackNavigationItemSelected(navigationHubItem);
				_navigationMonitor.CurrentTabName = navigationHubItem.Title;
			}
		}

		/// <summary>
		/// Matches on ViewModelType equality and returns the first match, or null when no tab uses
		/// that type.
		/// </summary>
		public NavigationHubItem GetNavigationHubItemFromViewModelType(Type viewModelType)
		{
			return NavigationHubItems.FirstOrDefault(x => x.ViewModelType.Equals(viewModelType));
		}

		public virtual void OnBackPressed()
		{
			TrackBackPressed();
		}

		public void OnUserInteracted()
		{
			TrackUserInteracted();
		}

		/// <summary>
		/// Empty by default, so OnBackPressed does nothing unless a subclass overrides this hook.
		/// </summary>
		protected virtual void TrackBackPressed()
		{
		}

		/// <summary>
		/// Reports app state only for items whose PageTag passes IsNotNullOrEmpty, passing
		/// PageContext along, which may be null.
		/// </summary>
		protected virtual void TrackNavigationItemSelected(NavigationHubItem navigationHubItem)
		{
			if (navigationHubItem.PageTag.IsNotNullOrEmpty())
			{
				_analyticsTracker.ReportAppState(navigationHubItem.PageTag, navigationHubItem.PageContext);
			}
		}

		/// <summary>
		/// Empty by default; subclasses override it to track OnUserInteracted.
		/// </summary>
		protected virtual void TrackUserInteracted()
		{
		}
	}
}
