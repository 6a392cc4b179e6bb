/*
 * Supplies a pager with one page per carousel item, creating each page fragment on demand from the
 * item at that position and the controls model shared by all pages.
 */
using AndroidX.Fragment.App;
using Bellalin.Mobile.Presentation.Carousel;
using System.Collections.Generic;

namespace Bellalin.Mobile.Views.Droid.Mvx.Carousel
{
    public class CarouselAdapter : FragmentStatePagerAdapter
    {
        public override int Count => CarouselItems.Count;
        protected IList<CarouselItem> CarouselItems { get; }
        private CarouselItemViewControlsModel ItemViewControls { get; }

        public CarouselAdapter(FragmentManager fm, IList<CarouselItem> carouselItems, CarouselItemViewControlsModel itemViewControls) : base(fm)
        {
            CarouselItems = carouselItems;
            ItemViewControls = itemViewControls;
        }

        /// <summary>
        /// The list is read live, so Count and the fragment built for a position follow its current
        /// contents; a position past the end throws.
        /// </summary>
        public override Fragment GetItem(int position) =>
            CarouselItemView.Instantiate(CarouselItems[position], ItemViewControls);
    }
}
