/*
 * Frame layout that wraps a ViewPager2 and joins it to a TabLayout for the new business offer
 * tabs. The constructors only inflate the layout and find the pager. One of the SetUp overloads,
 * with either an activity or a fragment as host, must run before UpdateData, because it creates
 * the fragment adapter and the tab strategy that UpdateData uses. UpdateData then sends the same
 * tab view model list to both.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Widget;
using Bellalin.Mobile.ViewModels.NewBusiness;
using Google.Android.Material.Tabs;
using System.Collections.Generic;

namespace Bellalin.Mobile.Views.Droid.Mvx.NewBusiness
{
	public class NewBusinessOfferViewPager : FrameLayout
	{
		private NewBusinessOfferTabConfigurationStrategy _tabConfigurationStrategy;
		private NewBusinessOfferFragmentStateAdapter _fragmentStateAdapter;

		private readonly ViewPager2 _viewPagerNewBusinessOffer;

		public NewBusinessOfferViewPager(Context context)
			: this(context, null)
		{
		}

		public NewBusinessOfferViewPager(Context context, IAttributeSet attrs)
			: this(context, attrs, 0)
		{
		}

		public NewBusinessOfferViewPager(Context context, IAttributeSet attrs, int defStyleAttr)
			: this(context, attrs, defStyleAttr, 0)
		{
		}

		public NewBusinessOfferViewPager(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
			: base(context, attrs, defStyleAttr, defStyleRes)
		{
			// Inflates the layout straight into this frame as its child.
			_=Inflate(Context, Resource.Layout.new_business_offer_view_pager, this);

			_viewPagerNewBusinessOffer = FindViewById<ViewPager2>(Resource.Id.ViewPagerNewBusinessOffer);
		}

		public void SetUp(FragmentActivity parentActivity, TabLayout tabLayout)
		{
			_fragmentStateAdapter = new NewBusinessOfferFragmentStateAdapter(parentActivity);
			AttachToTabs(tabLayout);
		}

		public void SetUp(AndroidX.Fragment.App.Fragment parentFragment, TabLayout tabLayout)
		{
			// The fragment overload ties the pager's pages to the parent fragment instead of to an
			// activity.
			_fragmentStateAdapter = new NewBusinessOfferFragmentStateAdapter(parentFragment);
			AttachToTabs(tabLayout);
		}

		public void UpdateData(IList<NewBusinessOfferTabViewModel> tabViewModels)
		{
			// The strategy gets the new list before the adapter is updated, so it already holds
			// those tabs when the adapter reports its change.
			_tabConfigurationStrategy.TabViewModels = tabViewModels;
			_fragmentStateAdapter.UpdateDataSet(tabViewModels);
		}

		private void AttachToTabs(TabLayout tabLayout)
		{
			_tabConfigurationStrategy = new NewBusinessOfferTabConfigurationStrategy();

			// The adapter must be set before the mediator attaches, because TabLayoutMediator
			// throws if the pager has no adapter.
			_viewPagerNewBusinessOffer.Adapter = _fragmentStateAdapter;
			new TabLayoutMediator(tabLayout, _viewPagerNewBusinessOffer, _tabConfigurationStrategy).Attach();
		}
	}
}
