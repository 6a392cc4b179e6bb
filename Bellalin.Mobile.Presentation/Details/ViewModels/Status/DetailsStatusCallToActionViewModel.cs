/*
 * The call-to-action button in the status area and the identifier of its title label.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Details.ViewModels.Status
{
    [ExcludeFromCodeCoverage]
    public sealed class DetailsStatusCallToActionAccessibilityIdentifiers
    {
        public string TitleIdentifier { get; set; }
    }

    /// <summary>
    /// This carries both a style and a process type alongside the title and async command. Every
    /// member is settable and unchecked.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class DetailsStatusCallToActionViewModel
    {
        public CallToActionStyleType CallToActionStyleType { get; set; }

        public CallToActionProcessType CallToActionProcessType { get; set; }

        public string Title { get; set; }

        public IAsyncCommand CallToActionCommand { get; set; }

        public DetailsStatusCallToActionAccessibilityIdentifiers AccessibilityIdentifiers { get; set; }
    }
}
