/*
 * Shows the screen for a view model type inside the navigation hub, either as a fragment in the
 * hub's fragment container or as a separate activity, and throws if neither fits. The fragment
 * factory is tried first, so the navigation map is only consulted for types the factory cannot
 * build. Both collaborators come from the app container in the constructor, so the container must
 * be ready before a navigator is created. Fragments either replace the container's content as a
 * new root or are stacked on top and pushed onto the back stack.
 */
using Android.Content;
using AndroidX.Fragment.App;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.ViewModels.Navigation;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.Views.Droid.Mvx.BottomNavigation
{
	/*
	 * This navigator is for the NavigationHubView it can only Change MvxFragments and Activity views.
	 */
	public class DroidNavigationHubNavigator : IDroidNavigator
	{
		private readonly IMvxFragmentFactory _fragmentFactory;
		private readonly INavigationMap _navigationMap;

		private readonly Context _context;
		private readonly FragmentManager _fragmentManager;

		public DroidNavigationHubNavigator(Context context, FragmentManager fragmentManager)
		{
			_context = context;
			_fragmentManager = fragmentManager;

			_navigationMap = AppContainerProxy.Instance.GetInstance<INavigationMap>();
			_fragmentFactory = AppContainerProxy.Instance.GetInstance<IMvxFragmentFactory>();
		}
		
		public void NavigateToViewForType(Type type, IDictionary<string, string> parameters = null, bool isRoot = true)
		{
			if (_fragmentFactory.TryCreateFragment(type, out var fragment, parameters) == true)
			{
				SwitchFragment(fragment, isRoot);
			}
			else if (TryGetActivityViewTypeForViewModelType(type, out Type viewType) == true)
			{
				_context.StartActivity(viewType);
			}
			else
			{
				throw new ArgumentException("Unexpected view model type encountered");
			}
		}

		private void SwitchFragment(MvxFragment fragment, bool isRoot = true)
		{
			FragmentTransaction transaction = _fragmentManager.BeginTransaction();

			if (isRoot == true)
			{
				transaction.Replace(Resource.Id.ContainerFragments, fragment);
			}
			else
			{
				// The Java simple class name is used as both the fragment tag and the back stack
				// entry name, so pushes of the same fragment class share one name.
				string tag = fragment.Class.SimpleName;
				transaction.Add(Resource.Id.ContainerFragments, fragment, tag).AddToBackStack(tag);
			}

			// Committing while allowing state loss avoids an exception when the activity has
			// already saved its state, but such a transaction may not survive a restore.
			transaction.CommitAllowingStateLoss();
		}

		private bool TryGetActivityViewTypeForViewModelType(Type viewModelType, out Type viewType)
		{
			viewType = _navigationMap.GetViewForViewModel(viewModelType);

			// A mapped view counts only if it derives from Activity; any other result falls
			// through to the exception.
			bool found = viewType != null && viewType.IsSubclassOf(typeof(Android.App.Activity));

			return found;
		}
	}
}
