/*
 * The header of an information section and the accessibility identifiers of its three labels.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Details.ViewModels.Information
{
    [ExcludeFromCodeCoverage]
    public sealed class DetailsInformationSectionHeaderAccessibilityIdentifiers
    {
        public string TitleIdentifier { get; set; }

        public string ValueOneIdentifier { get; set; }

        public string ValueTwoIdentifier { get; set; }
    }

    /// <summary>
    /// This pairs a title, two values and an image name with a header type. The type's Address and
    /// Vehicle aliases share values with Home and Motor, so they render the same.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class DetailsInformationSectionHeaderViewModel
    {
        public string Title { get; set; }

        public string ValueOne { get; set; }

        public string ValueTwo { get; set; }

        public string ImageName { get; set; }

        public DetailsInformationSectionHeaderType HeaderType { get; set; }

        public DetailsInformationSectionHeaderAccessibilityIdentifiers AccessibilityIdentifiers { get; set; }
    }
}
