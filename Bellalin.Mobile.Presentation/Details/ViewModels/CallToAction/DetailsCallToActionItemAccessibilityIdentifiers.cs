/*
 * Holds the accessibility identifier for a call-to-action item's title.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Details.ViewModels.CallToAction
{
    [ExcludeFromCodeCoverage]
    public sealed class DetailsCallToActionItemAccessibilityIdentifiers
    {
        public string TitleIdentifier { get; set; }
    }
}
