/*
 * Base for carousel screens. Subclasses supply the items, skip text, toolbar and skip visibility,
 * and a settable page index; this class wires a view pager, a page indicator and the buttons to
 * them. The indicator writes the page the user reaches into CarouselIndex, while any view model
 * property change moves the pager to CarouselIndex, so the index flows both ways. The change
 * handler is attached only between OnStart and OnStop.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.Presentation.Carousel;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Droid.PageIndicator;
using Bellalin.Mobile.Presentation.Droid.Toolbar;
using Bellalin.Mobile.Presentation.Models;
using Bellalin.Mobile.Views.Droid.Mvx.Carousel;
using Button = Android.Widget.Button;
using View = Android.Views.View;

namespace Bellalin.Mobile.Views.Droid.Mvx.Carousel
{
    public abstract class CarouselView<TViewModel> 
        : BaseHeadlessView<TViewModel, CarouselViewControls> 
        where TViewModel : BaseViewModel
    {
        protected abstract string SkipButtonText { get; }
        protected abstract IList<CarouselItem> CarouselItems { get; }
        protected abstract int CarouselIndex { get; set; }
        protected abstract bool DisplayToolbar { get; }
        protected abstract bool SkipButtonVisible { get; }

        public override void OnBackPressed()
        {
            // On the first page, back leaves the screen as usual; on a later one it steps back a
            // page, e.g. from page 2 to page 1.
            if (Controls.ViewPager.CurrentItem == 0)
            {
                base.OnBackPressed();
            }
            else
            {
                Controls.ViewPager.CurrentItem--;
            }
        }

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            SetUpToolbar();
            Controls.ButtonSkip.SetUpTextView(SkipButtonText, FontStyle.Large, Resource.Color.BrandSecondary);
            Controls.ButtonOnward.SetUpTextView(FontStyle.Large, Resource.Color.BrandSecondary);
            Controls.ViewPager.Adapter = new CarouselAdapter(SupportFragmentManager, CarouselItems, Controls.ItemViewControls);
            Controls.PageIndicator.Initialize(Controls.ViewPager, p => CarouselIndex = p);
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Subscribed here and removed in OnStop, so a stopped screen ignores changes and a
            // restart never adds a second handler.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        protected override void OnStop()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnStop();
        }

        private void SetUpToolbar()
        {
            if (Controls.Toolbar != null)
            {
                // Gone removes the toolbar from the layout; a missing toolbar control is
                // tolerated.
                Controls.Toolbar.Visibility = DisplayToolbar ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every property change, whichever one, re-reads both values; Invisible keeps the skip
            // button's space so the layout does not shift.
            Controls.ButtonSkip.Visibility = SkipButtonVisible ? ViewStates.Visible : ViewStates.Invisible;
            Controls.ViewPager.CurrentItem = CarouselIndex;
        }
    }
}
