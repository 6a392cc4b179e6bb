/*
 * Abstract AppCompat activity that hosts a toolbar, a fragment container and a bottom navigation
 * bar, all driven by a NavigationHubViewModel. OnCreate resolves the fragment factory from the app
 * container, inflates the layout, installs the toolbar as the support action bar and calls
 * ViewModel.SetUp. It then adds one menu item per hub item and shows the first item's fragment.
 * Selecting a tab swaps the fragment synchronously and then notifies the view model, while
 * ReplaceFragment lets subclasses navigate with an optional back stack. Root tab view models are
 * cached per activity instance, so going back to a tab reuses its view model with a new fragment
 * unless its type is excluded. Every fragment that implements INavigationHubFragment restyles the
 * toolbar.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.View;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Droid.Web;
using Bellalin.Mobile.ViewModels.Mvx.BottomNavigation;
using Google.Android.Material.BottomNavigation;
using MvvmCross.Platforms.Android.Views.Fragments;
using System;
using Bellalin.Mobile.Application.Support.Extensions;
using System.Collections.Generic;
using System.Linq;
using AndroidX.AppCompat.App;
using ActionBar = AndroidX.AppCompat.App.ActionBar;
using AndroidX.Fragment.App;
using MvvmCross.Platforms.Android.Views;
using Bellalin.Mobile.ViewModels.Mvx;

namespace Bellalin.Mobile.Views.Droid.Mvx.BottomNavigation
{
    /// <summary>
    /// <see cref="BaseView{TViewModel}"/> implementation that contains features of both
    /// MVVM and Nested/Hybrid navigation.
    /// </summary>
    public abstract class NavigationHubView<TViewModel> : BaseView<TViewModel> where TViewModel : NavigationHubViewModel
    {
        #region Variables
        /// <summary>
        /// These fields are assigned in OnCreate, and every navigation method below depends on them
        /// being set.
        /// </summary>
        private IMvxFragmentFactory _fragmentFactory;
        private AndroidX.AppCompat.Widget.Toolbar _toolbar;
        private BottomNavigationView _bottomNavigationView;
        /// <summary>
        /// Holds at most one view model per tab type. The list is recreated in each OnCreate, so
        /// cached state does not survive recreation of the activity.
        /// </summary>
        private IList<BaseViewModel> _rootViewModelCache;
        #endregion

        #region Properties
        /// <summary>
        /// A new empty list is built on each access. Subclasses override this to list root view
        /// model types that must be rebuilt every time their tab is shown.
        /// </summary>
        protected virtual IList<Type> CacheExclusionViewModelTypes => new List<Type>();

        protected ExternalBrowser ExternalBrowser { get; private set; }
        #endregion
        #region MvxView

        /// <summary>
        /// Back handling is left entirely to the view model. The base implementation is not called,
        /// so the activity does not close by itself.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.OnBackPressed();
        }
        #endregion
        #region Implicit
        public void UpdateNavBar(bool hideNavBar)
        {
            // Gone removes the bar from layout, not just from view. This only works after OnCreate
            // has found the bar.
            _bottomNavigationView.Visibility = hideNavBar ? ViewStates.Gone : ViewStates.Visible;
        }
        #endregion

        #region Android LifeCycle
        /// <summary>
        /// The order matters: the layout is set before FindViewById, and the support action bar is
        /// set before SetUpToolbar uses it. ViewModel.SetUp runs before the hub items are read, and
        /// the cache exists before the first fragment is created.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            _fragmentFactory = AppContainerProxy.Instance.GetInstance<IMvxFragmentFactory>();
            SetContentView(Resource.Layout.navigationhubview);

            _toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.ToolbarNavigationHub);
            SetSupportActionBar(_toolbar);
            ViewModel.SetUp();
            _bottomNavigationView = FindViewById<BottomNavigationView>(Resource.Id.BottomNavigationView);
            // Unsubscribed in OnDestroy, so the handler does not outlive the activity.
            _bottomNavigationView.ItemSelected += NavigationHubView_ItemSelected;

            _rootViewModelCache = new List<BaseViewModel>();

            SetupHubItemsFromVmAndLaunchFirstFragment();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, including the first one after OnCreate, so the view model is
            // told each time the hub becomes visible.
            ViewModel.ViewIsVisible();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            _bottomNavigationView.ItemSelected -= NavigationHubView_ItemSelected;
        }
        #endregion

        #region Virtual Methods

        /// <summary>
        /// By default this is a DroidNavigationHubNavigator over this activity and its
        /// SupportFragmentManager. Subclasses can supply another navigator.
        /// </summary>
        protected virtual IDroidNavigator GetDroidNavigator() => new DroidNavigationHubNavigator(this, this.SupportFragmentManager);

        /// <summary>
        /// Called last in SetUpToolbar, so an override can change any color, title or logo set by
        /// the default styling.
        /// </summary>
        protected virtual void PerformAdditionalToolbarStyling(ToolbarConfiguration toolbarConfig) { }

        #endregion

        #region Navigation

        /// <summary>
        /// Always builds a new view model from the type and never uses the root cache. If the
        /// factory fails, nothing changes and no error is raised. The back stack entry is added
        /// only for a non-empty name. The commit runs asynchronously with state loss allowed, but
        /// the toolbar is restyled right away.
        /// </summary>
        protected void ReplaceFragment(Type viewModelType, IDictionary<string, string> parameters = null, string backStackName = null)
        {
            bool hasFragment = _fragmentFactory.TryCreateFragment(viewModelType, out MvxFragment fragment, parameters);
            if (hasFragment)
            {
                var fragTransaction = SupportFragmentManager.BeginTransaction().Replace(Resource.Id.ContainerFragments, fragment);
                if (backStackName.IsNotNullOrEmpty())
                {
                    fragTransaction.AddToBackStack(backStackName);
                }
                fragTransaction.CommitAllowingStateLoss();

                if (fragment is INavigationHubFragment navigationHubFragment)
                {
                    SetUpToolbar(navigationHubFragment.ToolbarConfig);
                }
            }
        }

        /// <summary>
        /// Commits immediately and never adds to the back stack, so switching tabs does not build
        /// up back history.
        /// </summary>
        protected virtual void SwitchFragment(NavigationHubItem navHubItem, IDictionary<string, string> parameters = null)
        {
            bool hasFragment = TryCreateFragment(navHubItem, out MvxFragment fragment, parameters);
            if (hasFragment)
            {
                SupportFragmentManager.BeginTransaction().Replace(Resource.Id.ContainerFragments, fragment).CommitNowAllowingStateLoss();

                if (fragment is INavigationHubFragment navigationHubFragment)
                {
                    SetUpToolbar(navigationHubFragment.ToolbarConfig);
                }
            }
        }

        protected void SetUpToolbar(ToolbarConfiguration toolbarConfig)
        {
            int backGroundColor;
            int statusBackgroundColor;
            int foregroundColor;

            // Primary and PrimaryIcon share one palette. Any other theme value throws an
            // ArgumentException before anything is restyled.
            switch (toolbarConfig.Theme)
            {
                case ToolbarTheme.Primary:
                case ToolbarTheme.PrimaryIcon:
                    backGroundColor = Resource.Color.BrandPrimary;
                    statusBackgroundColor = Resource.Color.BrandPrimaryVariant;
                    foregroundColor = Resource.Color.TextSecondary;
                    break;
                case ToolbarTheme.Secondary:
                    backGroundColor = Resource.Color.BrandSecondary;
                    statusBackgroundColor = Resource.Color.BrandSecondaryVariant;
                    foregroundColor = Resource.Color.TextInverted;
                    break;
                default:
                    throw new ArgumentException("Invalid theme encountered");
            }

            // The cases hold color resource ids, which ContextCompat resolves to ARGB values for
            // the status bar, the action bar background and the title text.
            Window.SetStatusBarColor(new Color(ContextCompat.GetColor(this, statusBackgroundColor)));
            SupportActionBar.SetBackgroundDrawable(new ColorDrawable((new Color(ContextCompat.GetColor(this, backGroundColor)))));
            _toolbar.SetTitleTextColor(new Color(ContextCompat.GetColor(this, foregroundColor)));

            var imageView = _toolbar.FindViewById<ImageView>(Resource.Id.ImageBrandLogo);
            // PrimaryIcon shows the brand logo in place of a title. Every other theme hides the
            // logo and uses the configured title.
            if (toolbarConfig.Theme == ToolbarTheme.PrimaryIcon)
            {
                SupportActionBar.Title = null;
                imageView.Visibility = ViewStates.Visible;
                imageView.SetImageResource(Resource.Drawable.brand_logo);
            }
            else
            {
                imageView.Visibility = ViewStates.Gone;
                SupportActionBar.Title = toolbarConfig.Title;
            }

            PerformAdditionalToolbarStyling(toolbarConfig);
        }


        private void SetupHubItemsFromVmAndLaunchFirstFragment()
        {
            // If the view model has no initialized items, no menu is built and no first fragment
            // is shown.
            if (ViewModel.IsNavigationHubItemsInitialized)
            {
                // Item ids equal list positions, so GetItem(itemId) finds the item just added. For
                // example, the third hub item gets id 2, which the selection handler passes back
                // to GetNavigationItemAtIndex.
                var itemId = 0;
                foreach (var navigationHubItem in ViewModel.NavigationHubItems)
                {
                    var itemIcon = this.Resources.GetDrawableByName(this, navigationHubItem.ImageKey);

                    _bottomNavigationView.Menu.Add(0, itemId, 0, navigationHubItem.Title)?.SetIcon(itemIcon);

                    var menuItem = _bottomNavigationView.Menu.GetItem(itemId);
                    // Gives each tab a content description such as "TabHome" for a title of
                    // "Home".
                    MenuItemCompat.SetContentDescription(menuItem, "Tab" + navigationHubItem.Title);
                    itemId++;
                }

                SwitchFragment(ViewModel.NavigationHubItems.FirstOrDefault());
            }
        }

        private void NavigationHubView_ItemSelected(object sender, BottomNavigationView.ItemSelectedEventArgs e)
        {
            // P0 is the selected menu item, and its ItemId is the position assigned when the menu
            // was built.
            NavigationHubItem navHubItem = ViewModel.GetNavigationItemAtIndex(e.P0.ItemId);
            // The fragment is swapped before the view model is notified, so the new fragment
            // already exists when NavigationItemSelected runs.
            SwitchFragment(navHubItem);
            ViewModel.NavigationItemSelected(navHubItem);
        }

        /// <summary>
        /// Root tabs reuse a cached view model when one exists, and the factory wraps it in a fresh
        /// fragment. Otherwise a new view model is built and, if it is root, not excluded and a
        /// BaseViewModel, it is cached. For example, opening tab A, then B, then A again gives A's
        /// second fragment the same view model instance as the first.
        /// </summary>
        private bool TryCreateFragment(NavigationHubItem navHubItem, out MvxFragment fragment, IDictionary<string, string> parameters = null, bool isRoot = true)
        {
            bool hasFragment;

            if (isRoot && TryGetCachedViewModel(navHubItem.ViewModelType, out BaseViewModel vm))
            {
                hasFragment = _fragmentFactory.TryCreateFragment(vm, out fragment, parameters);
            }
            else
            {
                hasFragment = _fragmentFactory.TryCreateFragment(navHubItem.ViewModelType, out fragment, parameters);

                if (hasFragment && isRoot && !CacheExclusionViewModelTypes.Contains(navHubItem.ViewModelType) && fragment.ViewModel is BaseViewModel viewModel)
                {
                    _rootViewModelCache.Add(viewModel);
                }
            }

            return hasFragment;
        }

        private bool TryGetCachedViewModel(Type viewModelType, out BaseViewModel viewModel)
        {
            // Matching uses the exact runtime type, not assignability, so only an instance of
            // exactly ViewModelType is reused.
            viewModel = _rootViewModelCache.FirstOrDefault(vm => vm.GetType() == viewModelType);
            return viewModel != null;
        }
        #endregion
    }
}
