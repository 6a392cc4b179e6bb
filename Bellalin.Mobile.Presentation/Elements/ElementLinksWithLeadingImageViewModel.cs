/*
 * Wraps an existing links element with a leading image and optional margins. Unlike
 * ElementImageTextViewModel, the leading image size has no default and must be passed; the links
 * view model is kept as the same instance the caller gave.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementLinksWithLeadingImageViewModel : ElementViewModel
    {
        public ElementLinksViewModel LinksViewModel { get; }
        public ImageData ImageData { get; }
        public LeadingImageSize LeadingImageSize { get; }
        public ElementMargins? ElementMargins { get; }

        public ElementLinksWithLeadingImageViewModel(
            ElementLinksViewModel linksViewModel,
            ImageData imageData,
            LeadingImageSize leadingImageSize,
            ElementMargins? elementMargins = null)
        {
            LinksViewModel = linksViewModel;
            ImageData = imageData;
            LeadingImageSize = leadingImageSize;
            ElementMargins = elementMargins;
        }
    }
}
