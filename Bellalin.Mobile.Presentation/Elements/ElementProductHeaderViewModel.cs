/*
 * Holds the image name, icon name, heading and sub-heading for a product header, plus optional
 * margins. Images are referred to here by name strings rather than ImageData, and every property
 * is fixed once constructed.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementProductHeaderViewModel : ElementViewModel
    {
        public string ImageName { get; }
        public string IconName { get; }
        public string Heading { get; }
        public string SubHeading { get; }
        public ElementMargins? ElementMargins { get; }

        public ElementProductHeaderViewModel(string imageName, string iconName, string heading, string subHeading,
            ElementMargins? elementMargins = null)
        {
            ImageName = imageName;
            IconName = iconName;
            Heading = heading;
            SubHeading = subHeading;
            ElementMargins = elementMargins;
        }
    }
}
