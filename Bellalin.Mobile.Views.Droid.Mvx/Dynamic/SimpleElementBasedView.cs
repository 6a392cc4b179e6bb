/*
 * Shows element sections in an activity whose whole content is one ElementCollectionView
 * registered under section key 0, with a toolbar and back button inserted above the elements.
 */
using Android.App;
using Android.OS;

using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Elements;

using AndroidX.AppCompat.Widget;

namespace Bellalin.Mobile.Views.Droid.Mvx.Dynamic
{
	[Activity]
	public class SimpleElementBasedView : ElementBasedView
	{
		protected override int LayoutId => int.MinValue;

		private const int DefaultToolbarHeight = 168;

		private ElementCollectionView _elementCollectionView;

		protected override void OnCreate(Bundle bundle)
		{
			// Created before base.OnCreate because the base populates the holder under key 0
			// there, and AssignControls registers this field under that key.
			_elementCollectionView = new ElementCollectionView(this);

			SetContentView(_elementCollectionView);

			base.OnCreate(bundle);

			AddToolbarWithBackButton();
		}

		/// <summary>
		/// Only key 0 is registered, so a section with any other key makes population throw.
		/// </summary>
		protected override void AssignControls(ElementBasedViewControls controlsModel) =>
			controlsModel.ElementsHolders.Add(0, _elementCollectionView);

		private void AddToolbarWithBackButton()
		{
			Toolbar toolbar = new Toolbar(this)
			{
				LayoutParameters = new Google.Android.Material.AppBar.AppBarLayout.LayoutParams(
					Android.Views.ViewGroup.LayoutParams.MatchParent, GetToolbarHeight()),
				Visibility = Android.Views.ViewStates.Visible
			};

			// Index 0 places the toolbar before the element views, which were added earlier during
			// population.
			_elementCollectionView.AddView(toolbar, 0);

			SetSupportActionBar(toolbar);

			if (SupportActionBar != null)
			{
				SupportActionBar.SetDisplayHomeAsUpEnabled(true);
				SupportActionBar.SetDisplayShowHomeEnabled(true);
			}
		}

		private int GetToolbarHeight()
		{
			int actionBarHeight = DefaultToolbarHeight;

			Android.Util.TypedValue tv = new Android.Util.TypedValue();
			// Falls back to DefaultToolbarHeight pixels when the application theme does not
			// resolve ActionBarSize; otherwise the theme value is converted to pixels for the
			// display density.
			if (Android.App.Application.Context.Theme.ResolveAttribute(
				Android.Resource.Attribute.ActionBarSize, tv, true))
			{
				actionBarHeight = Android.Util.TypedValue.ComplexToDimensionPixelSize(
					tv.Data, Android.App.Application.Context.Resources.DisplayMetrics);
			}

			return actionBarHeight;
		}
	}
}
