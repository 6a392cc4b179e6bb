/*
 * An immutable carousel entry pairing one image with a header and body label; the constructor
 * stores each argument as given, with no null checks.
 */
using Bellalin.Mobile.Presentation.Elements;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Carousel
{
    [ExcludeFromCodeCoverage]
    public sealed class CarouselItem
    {
        public ImageData ImageData { get; }

        public string LabelInfoHeader { get; }

        public string LabelInfoBody { get; }

        public CarouselItem(ImageData imageData, string labelInfoHeader, string labelInfoBody)
        {
            ImageData = imageData;
            LabelInfoHeader = labelInfoHeader;
            LabelInfoBody = labelInfoBody;
        }
    }
}
