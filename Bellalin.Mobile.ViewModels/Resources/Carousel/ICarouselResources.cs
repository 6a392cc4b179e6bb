/*
 * Exposes three get-only button texts, each supplied by the implementation.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Carousel
{
    public interface ICarouselResources
    {
        string SkipButtonText { get; }

        string OnwardButtonText { get; }

        string FinalOnwardButtonText { get; }
    }
}
