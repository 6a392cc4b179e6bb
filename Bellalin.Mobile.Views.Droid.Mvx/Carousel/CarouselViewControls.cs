/*
 * Holds the carousel screen's controls, plus a model of layout and view ids that tells each
 * carousel page which layout to inflate and where its image, header and body views are.
 */
using Android.Widget;
using AndroidX.ViewPager.Widget;
using Bellalin.Mobile.Presentation.Droid.PageIndicator;
using Toolbar = Bellalin.Mobile.Presentation.Droid.Toolbar.Toolbar;

namespace Bellalin.Mobile.Views.Droid.Mvx.Carousel
{
    public class CarouselViewControls
    {
        public Button ButtonSkip { get; set; } 
        
        public Button ButtonOnward { get; set; }

        public ViewPager ViewPager { get; set; }

        public CirclePageIndicator PageIndicator { get; set; }
        
        public Toolbar Toolbar { get; set; }

        public CarouselItemViewControlsModel ItemViewControls { get; set; }
    }

    /// <summary>
    /// All four values are Android resource ids: one layout and three view ids looked up inside it.
    /// </summary>
    public class CarouselItemViewControlsModel
    {
        public int LayoutId { get; set; }
        
        public int ImageViewId { get; set; }
        
        public int HeaderTextViewId { get; set; }
        
        public int BodyTextViewId { get; set; }
    }
}
