// Stand-in for Google.Android.Material.Tabs.TabLayoutMediator (Xamarin.Google.Android.Material): links a
// TabLayout to a ViewPager2, one tab per page named by the configuration strategy; selecting a tab turns the
// pager to that page and turning the pager selects its tab.
using System;
using Android.Runtime;
using AndroidX.ViewPager2.Widget;

namespace Google.Android.Material.Tabs
{
    public class TabLayoutMediator : Java.Lang.Object
    {
        readonly TabLayout tabLayout;
        readonly ViewPager2 viewPager;
        readonly ITabConfigurationStrategy strategy;

        public TabLayoutMediator(TabLayout tabLayout, ViewPager2 viewPager, ITabConfigurationStrategy tabConfigurationStrategy)
        {
            this.tabLayout = tabLayout;
            this.viewPager = viewPager;
            strategy = tabConfigurationStrategy;
        }

        /// <summary>
        /// Tabs are built once here, and a second call is not rejected, unlike the Material
        /// mediator, which repopulates tabs on adapter changes and throws if already attached.
        /// </summary>
        public void Attach()
        {
            if (viewPager.Adapter == null) throw new InvalidOperationException("TabLayoutMediator attached before ViewPager2 has an adapter");
            for (var position = 0; position < viewPager.Adapter.ItemCount; position++)
            {
                var tab = tabLayout.NewTab();
                strategy.OnConfigureTab(tab, position);
                tabLayout.AddTab(tab, position == viewPager.CurrentItem);
            }
            tabLayout.TabSelected += (sender, e) => viewPager.CurrentItem = e.Tab.Position;
            viewPager.RegisterOnPageChangeCallback(new PageCallback(tabLayout));
        }

        sealed class PageCallback : ViewPager2.OnPageChangeCallback
        {
            readonly TabLayout tabLayout;
            public PageCallback(TabLayout tabLayout) { this.tabLayout = tabLayout; }
            public override void OnPageSelected(int position) => tabLayout.GetTabAt(position)?.Select();
        }

        public interface ITabConfigurationStrategy : IJavaObject, IDisposable
        {
            void OnConfigureTab(TabLayout.Tab tab, int position);
        }
    }
}
