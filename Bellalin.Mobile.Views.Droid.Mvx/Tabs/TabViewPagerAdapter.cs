/*
 * Supplies tab labels by position and a ViewPager2 adapter that serves fragments added beforehand.
 * Position `n` uses the `n`th title and the `n`th fragment added, so both lists must line up in
 * order and length.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.ViewPager2.Adapter;
using Google.Android.Material.Tabs;

namespace Bellalin.Mobile.Views.Droid.Mvx.Tabs;

public class TabConfigurationStrategy : Java.Lang.Object, TabLayoutMediator.ITabConfigurationStrategy
{
    private readonly IList<String> _titles;

    public TabConfigurationStrategy(IList<String> titles)
    {
        _titles = titles;
    }

    public void OnConfigureTab(TabLayout.Tab tab, Int32 position)
    {
        // `position` indexes `_titles` directly, so a position past the last title throws.
        tab.SetText(_titles[position]);
    }
}

public class TabViewPagerAdapter : FragmentStateAdapter
{
    private readonly IList<Fragment> _fragments = new List<Fragment>();
        
    public override Int32 ItemCount => _fragments.Count;
        
    /// <summary>
    /// Constructor used by the Xamarin runtime when it wraps an existing Java instance.
    /// </summary>
    public TabViewPagerAdapter(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    public TabViewPagerAdapter(Fragment fragment) : base(fragment)
    {
    }

    public TabViewPagerAdapter(FragmentActivity fragmentActivity) : base(fragmentActivity)
    {
    }

    public TabViewPagerAdapter(FragmentManager fragmentManager, Lifecycle lifecycle) : base(fragmentManager, lifecycle)
    {
    }

    public override Fragment CreateFragment(Int32 position)
    {
        // Returns the stored instance itself, for positions 0 to `ItemCount - 1`.
        return _fragments[position];
    }

    public void AddFragment(Fragment fragment)
    {
        // Position follows call order: the first fragment added is position 0.
        _fragments.Add(fragment);
    }
}
