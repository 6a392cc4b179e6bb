/*
 * A card header built from a background image URL and a logo URL. The placeholder image defaults
 * to null, meaning none is given.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements.Cards
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementCardImageHeaderViewModel : ElementViewModel
    {
        public string BackgroundImageUrl { get; }

        public string LogoImageUrl { get; }

        public ImageData BackgroundPlaceholderImage { get; }

        public ElementCardImageHeaderViewModel(string backgroundImageUrl, string logoImageUrl, ImageData backgroundPlaceholderImage = null)
        {
            BackgroundImageUrl = backgroundImageUrl;
            LogoImageUrl = logoImageUrl;
            BackgroundPlaceholderImage = backgroundPlaceholderImage;
        }
    }
}
