/*
 * Supplies a pager with one onboarding page fragment per carousel item, and builds each page on
 * request from the item at that index.
 */
using System.Collections.Generic;
using AndroidX.Fragment.App;
using Midlife.Core.ViewModels.Onboarding;

namespace Midlife.Droid.Views.Onboarding
{
    public class CarouselItemAdapter : FragmentStatePagerAdapter
    {
        private readonly IList<OnboardingCarouselItem> _carouselItems;

        /// <summary>
        /// The page count follows the list that was passed in, which is held by reference.
        /// </summary>
        public override int Count => _carouselItems.Count;

        public CarouselItemAdapter(FragmentManager fm, IList<OnboardingCarouselItem> carouselItems)
            : base(fm)
        {
            _carouselItems = carouselItems;
        }

        public override Fragment GetItem(int position)
        {
            return CarouselItemView.Instantiate(_carouselItems[position]);
        }
    }
}
