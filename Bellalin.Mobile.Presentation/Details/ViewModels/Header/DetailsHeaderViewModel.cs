/*
 * The details-screen header model. It satisfies IHeaderViewModel with a title and image, and adds
 * a status image, status text and severity. Its accessibility identifiers cover only the title and
 * the status text.
 */
using Bellalin.Mobile.Models.Products;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Details.ViewModels.Header
{
    [ExcludeFromCodeCoverage]
    public sealed class DetailsHeaderAccessibilityIdentifiers
    {
        public string TitleIdentifier { get; set; }

        public string StatusTextIdentifier { get; set; }
    }

    [ExcludeFromCodeCoverage]
    public sealed class DetailsHeaderViewModel : IHeaderViewModel
    {
        public string Title { get; set; }

        public string ImageName { get; set; }

        public string StatusImage { get; set; }

        public string StatusText { get; set; }

        public StatusSeverity StatusSeverity { get; set; }

        public DetailsHeaderAccessibilityIdentifiers AccessibilityIdentifiers { get; set; }
    }
}
