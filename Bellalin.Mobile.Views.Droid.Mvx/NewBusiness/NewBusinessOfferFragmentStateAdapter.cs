/*
 * Supplies a ViewPager2 with one NewBusinessOfferTabView fragment per tab view model. Each item id
 * packs a generation counter into the upper 32 bits and the position into the lower 32 bits.
 * Replacing the data through UpdateDataSet bumps the generation, so every earlier id fails
 * ContainsItem and the pager builds new fragments instead of reusing the old ones.
 */
using System.Collections.Generic;
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Adapter;
using Bellalin.Mobile.ViewModels.NewBusiness;

namespace Bellalin.Mobile.Views.Droid.Mvx.NewBusiness
{
    public class NewBusinessOfferFragmentStateAdapter : FragmentStateAdapter
    {
        private IList<NewBusinessOfferTabViewModel> _tabViewModels;
        private long _generation;

        public override int ItemCount => _tabViewModels.Count;

        public NewBusinessOfferFragmentStateAdapter(FragmentActivity fragmentActivity) : base(fragmentActivity)
        {
            _tabViewModels = new List<NewBusinessOfferTabViewModel>();
        }

        public NewBusinessOfferFragmentStateAdapter(Fragment fragment) : base(fragment)
        {
            _tabViewModels = new List<NewBusinessOfferTabViewModel>();
        }

        public override Fragment CreateFragment(int position) => new NewBusinessOfferTabView {ViewModel = _tabViewModels[position] };

        public void UpdateDataSet(IList<NewBusinessOfferTabViewModel> tabViewModels)
        {
            _tabViewModels = tabViewModels;
            _generation++;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Example: at generation 2, position 3 gives (2 &lt;&lt; 32) + 3 = 8589934595.
        /// </summary>
        public override long GetItemId(int position) => (_generation << 32) + position;

        public override bool ContainsItem(long itemId) => (itemId >> 32) == _generation && (itemId & 0xFFFFFFFFL) < _tabViewModels.Count;
    }
}
