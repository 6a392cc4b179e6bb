/*
 * A fragment showing one carousel page. The item supplies image data and header and body texts,
 * and the controls model supplies the layout and view ids to find them in, so one fragment class
 * can render pages with different layouts.
 */
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Bellalin.Mobile.Presentation.Carousel;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Models;
using View = Android.Views.View;

namespace Bellalin.Mobile.Views.Droid.Mvx.Carousel
{
    public class CarouselItemView : Fragment
    {
        private readonly CarouselItem _item;
        private readonly CarouselItemViewControlsModel _itemViewControls;
        
        /// <summary>
        /// The constructor is private, so Instantiate is the way to build one; both arguments are
        /// kept in fields for OnCreateView.
        /// </summary>
        private CarouselItemView(CarouselItem viewModel, CarouselItemViewControlsModel itemViewControls)
        {
            _item = viewModel;
            _itemViewControls = itemViewControls;
        }

        public static CarouselItemView Instantiate(CarouselItem viewModel, CarouselItemViewControlsModel itemViewControls) =>
            new CarouselItemView(viewModel, itemViewControls);

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Inflated with attachToRoot false because the returned view is attached by the
            // fragment's host, not here.
            var view = inflater.Inflate(_itemViewControls.LayoutId, container, false);
            
            var imageView = view.FindViewById<ImageView>(_itemViewControls.ImageViewId);
            var headerTextView = view.FindViewById<TextView>(_itemViewControls.HeaderTextViewId);
            var bodyTextView = view.FindViewById<TextView>(_itemViewControls.BodyTextViewId);

            // The image is loaded from the item's data using the fragment's context.
            imageView.LoadImageData(_item.ImageData, Context);
            headerTextView.SetUpTextView(_item.LabelInfoHeader, FontStyle.Large);
            bodyTextView.SetUpTextView(_item.LabelInfoBody, FontStyle.Medium);
            
            return view;
        }
    }
}
