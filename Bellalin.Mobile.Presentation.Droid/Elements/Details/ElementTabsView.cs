/*
 * Hosts a row of tabs, each backed by an MvvmCross fragment, above a container that shows the
 * selected tab's fragment. SetUp rebuilds everything from an ElementTabsViewModel: it resolves
 * each tab's fragment type through INavigationMap, fills either the detail or the filter
 * TabLayout, and shows the fragment at SelectedTabIndex. After that, a tap on a tab is passed to
 * the view model's SelectTab. The fragment is swapped only when the view model raises
 * ElementTabSelectedAction, so the view model sits between the tab tap and the content change.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.ViewModels.Navigation;
using AndroidX.Fragment.App;
using Google.Android.Material.Tabs;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;

namespace Bellalin.Mobile.Presentation.Droid.Elements.Details
{
    public class ElementTabsView : FrameLayout
    {
        private LinearLayout _containerLayout;
        private TabLayout _detailTabLayout;
        private TabLayout _filterTabLayout;
        private FrameLayout _tabContainer;
        private ElementTabsViewModel _viewModel;
        private Context _context;
        private INavigationMap _navigationMap;

        /// <summary>
        /// Maps each tab position to its fragment. All the fragments are created in SetUp, and the
        /// map is cleared and refilled on every SetUp.
        /// </summary>
        private readonly IDictionary<int, MvxFragment> _tabs = new Dictionary<int, MvxFragment>();

        /// <summary>
        /// These constructors call the base directly instead of chaining to each other, so each one
        /// calls Initialize itself.
        /// </summary>
        public ElementTabsView(Context context) : base(context)
        {
            Initialize(context);
        }
        
        public ElementTabsView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }
        
        public ElementTabsView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(context);
        }
        
        public ElementTabsView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context);
        }
        
        public void SetUp(ElementTabsViewModel viewModel)
        {
            // SetTabContentFragment uses this id as the fragment container. A non-zero ResourceId
            // from the view model replaces the id, and zero keeps the current one.
            _tabContainer.Id = viewModel.ResourceId != 0 ? viewModel.ResourceId : _tabContainer.Id;

            // The view from an earlier SetUp stops listening to its old view model, so that model
            // can no longer swap fragments here.
            if (_viewModel != null)
            {
                _viewModel.ElementTabSelectedAction -= ElementTabSelectedAction;
            }

            _viewModel = viewModel;

            _viewModel.ElementTabSelectedAction += ElementTabSelectedAction;

            // The navigation map must be resolved before the loop, because CreateFragment uses it
            // for every tab.
            _navigationMap = AppContainerProxy.Instance.GetInstance<INavigationMap>();

            _tabContainer.RemoveAllViews();
            _tabs.Clear();
            // The handler from an earlier SetUp is detached first, so adding the first new tab,
            // which selects it, does not call back into SelectTab.
            _detailTabLayout.TabSelected -= OnTabSelected;
            _filterTabLayout.TabSelected -= OnTabSelected;
            _detailTabLayout.RemoveAllTabs();
            _filterTabLayout.RemoveAllTabs();
            // Detail tabs are shown only when there are at least two tabs. Filter tabs are shown
            // for any count, including one.
            _detailTabLayout.Visibility = GetTabVisibility(viewModel.ElementTabsStyle == ElementTabsStyle.Detail && viewModel.Tabs.Count > 1);
            _filterTabLayout.Visibility = GetTabVisibility(viewModel.ElementTabsStyle == ElementTabsStyle.Filter);

            // For any other style, tabLayout is null, so the null-conditional calls below skip
            // building tabs. Fragments are still created, and the selected one is still shown.
            var tabLayout = viewModel.ElementTabsStyle == ElementTabsStyle.Filter
                ? _filterTabLayout
                : viewModel.ElementTabsStyle == ElementTabsStyle.Detail
                    ? _detailTabLayout
                    : null;
            
            for (var i = 0; i < _viewModel.Tabs.Count; i++)
            {
                ElementTabViewModel tab = _viewModel.Tabs[i];

                tabLayout?.AddTab(tabLayout?.NewTab());
                // All tabs were removed above, so the tab at index i is the one just added.
                tabLayout?.GetTabAt(i)?.SetText(tab.Title);

                _tabs[i] = CreateFragment(tab.ViewModel);

                SetTabBackgroundResource(_viewModel.ElementTabsStyle, tabLayout, i, _viewModel.Tabs.Count);
            }

            // The selected content is shown directly because no TabSelected handler is attached
            // yet. SelectedTabIndex must be a key added in the loop; with zero tabs or an index
            // out of range, the lookup throws KeyNotFoundException.
            SetTabContentFragment(_viewModel.SelectedTabIndex);

            // This selection also happens before the handler is attached, so it only updates the
            // tab strip and does not call SelectTab.
            tabLayout?.GetTabAt(_viewModel.SelectedTabIndex).Select();

            if (tabLayout != null)
            {
                tabLayout.TabSelected += new EventHandler<TabLayout.TabSelectedEventArgs>(this.OnTabSelected);
            }
        }

        private void ElementTabSelectedAction(int selectedIndex)
        {
            SetSelectedTabVisible(selectedIndex);
        }

        private void SetSelectedTabVisible(int selectedTab)
        {
            SetTabContentFragment(selectedTab);
        }

        private void SetTabContentFragment(int selectedTab)
        {
            // Throws KeyNotFoundException when the index has no fragment in the map.
            MvxFragment selectedFragment = _tabs[selectedTab];

            // The view's context must be a FragmentActivity, or this cast throws
            // InvalidCastException.
            var fragmentTransaction = ((FragmentActivity) _context).SupportFragmentManager.BeginTransaction();

            fragmentTransaction.Replace(_tabContainer.Id, selectedFragment);
            // CommitAllowingStateLoss lets the replacement go ahead even after the activity has
            // saved its state. In return, the change can be lost if that saved state is restored.
            fragmentTransaction.CommitAllowingStateLoss();
        }

        private void OnTabSelected(object sender, TabLayout.TabSelectedEventArgs e)
        {
            // Only the position goes to the view model. The visible content changes when the view
            // model raises ElementTabSelectedAction.
            _viewModel.SelectTab(e.Tab.Position);
        }

        private void Initialize(Context context)
        {
            _context = context;
            Inflate(context, Resource.Layout.element_tabs, this);

            _containerLayout = FindViewById<LinearLayout>(Resource.Id.ContainerLayout);
            _detailTabLayout = FindViewById<TabLayout>(Resource.Id.DetailTabLayout);
            _filterTabLayout = FindViewById<TabLayout>(Resource.Id.FilterTabLayout);
            _tabContainer = FindViewById<FrameLayout>(Resource.Id.TabContainer);
        }

        private ViewStates GetTabVisibility(bool visible)
        {
            return visible ? ViewStates.Visible : ViewStates.Gone;
        }

        public void SetMargins(ElementMargins margins)
        {
            // Margins are applied only when the layout params support margins; otherwise the call
            // has no effect.
            if (_containerLayout.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = ElementMarginExtensions.GetValue(margins.Top);
                layoutParams.BottomMargin = ElementMarginExtensions.GetValue(margins.Bottom);
                layoutParams.MarginStart = ElementMarginExtensions.GetValue(margins.Left);
                layoutParams.MarginEnd = ElementMarginExtensions.GetValue(margins.Right);

                _containerLayout.LayoutParameters = layoutParams;
            }
        }

        private void SetTabBackgroundResource(
            ElementTabsStyle style,
            TabLayout tabLayout,
            int tabIndex,
            int tabCount)
        {
            if (style == ElementTabsStyle.Filter)
            {
                // The first tab gets the start background, the last tab gets the end background,
                // and the others get the plain one. With three tabs that gives start, plain, end.
                // With a single tab, index 0 matches the start case first.
                var cornerResource = tabIndex == 0
                    ? Resource.Drawable.filter_tab_background_start
                    : tabIndex == (tabCount - 1)
                        ? Resource.Drawable.filter_tab_background_end
                        : Resource.Drawable.filter_tab_background;

                // The TabLayout's first child is the strip that holds one view per tab, so
                // tabIndex picks that tab's view.
                var tabStrip = (ViewGroup) tabLayout.GetChildAt(0);
                var tabView = tabStrip.GetChildAt(tabIndex);

                tabView.SetBackgroundResource(cornerResource);
            }
        }
        
        private MvxFragment CreateFragment(IMvxViewModel baseViewModel)
        {
            MvxFragment instance;

            var fragmentType = _navigationMap.GetViewForViewModel(baseViewModel.GetType());
            
            // IsSubclassOf is false for MvxFragment itself, so a type that is exactly MvxFragment
            // also throws. A subclass must have a parameterless constructor for
            // Activator.CreateInstance.
            if (fragmentType.IsSubclassOf(typeof(MvxFragment)))
            {
                instance = (MvxFragment)Activator.CreateInstance(fragmentType);
                instance.ViewModel = baseViewModel;
            }
            else
            {
                throw new ArgumentException("Type is not MvxFragment");
            }

            return instance;
        }
    }
}
