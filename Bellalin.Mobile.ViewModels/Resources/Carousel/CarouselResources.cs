/*
 * Supplies the carousel's skip, onward and final onward button texts behind ICarouselResources,
 * each property returning the matching Default-prefixed value of CarouselStringResources.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Carousel
{
    /// <summary>
    /// Carousel Page resources
    /// </summary>
    public class CarouselResources : ICarouselResources
    {
        public string SkipButtonText
        {
            get { return CarouselStringResources.DefaultSkipButtonText; }
        }

        public string OnwardButtonText
        {
            get { return CarouselStringResources.DefaultOnwardButtonText; }
        }

        public string FinalOnwardButtonText
        {
            get { return CarouselStringResources.DefaultFinalOnwardButtonText;}
        }
    }
}
