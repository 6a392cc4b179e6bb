/*
 * Data for a footer call-to-action button. It holds a style, a title, an async command and an
 * accessibility identifier for the title. Every member is settable and unchecked.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Details.ViewModels.CallToAction
{
    [ExcludeFromCodeCoverage]
    public sealed class DetailsCallToActionFooterItemAccessibilityIdentifiers
    {
        public string TitleIdentifier { get; set; }
    }

    [ExcludeFromCodeCoverage]
    public sealed class DetailsCallToActionFooterItemViewModel
    {
        public CallToActionStyleType CallToActionStyleType { get; set; }

        public string Title { get; set; }

        public IAsyncCommand CallToActionCommand { get; set; }

        public DetailsCallToActionFooterItemAccessibilityIdentifiers AccessibilityIdentifiers { get; set; }
    }
}
