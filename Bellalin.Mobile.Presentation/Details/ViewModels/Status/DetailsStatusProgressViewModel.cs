/*
 * A status progress display and the identifiers of its five labels.
 */
using Bellalin.Mobile.Models.Products;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Details.ViewModels.Status
{
    [ExcludeFromCodeCoverage]
    public sealed class DetailsStatusProgressAccessibilityIdentifiers
    {
        public string TitleIdentifier { get; set; }

        public string StartTitleIdentifier { get; set; }

        public string EndTitleIdentifier { get; set; }

        public string StartValueIdentifier { get; set; }

        public string EndValueIdentifier { get; set; }
    }

    /// <summary>
    /// This holds a title, a float Progress and a severity, plus start and end title/value pairs
    /// for the two ends. No range is enforced on Progress here.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class DetailsStatusProgressViewModel
    {
        public string Title { get; set; }

        public float Progress { get; set; }

        public StatusSeverity StatusSeverity { get; set; }

        public string StartTitle { get; set; }

        public string StartValue { get; set; }

        public string EndTitle { get; set; }

        public string EndValue { get; set; }

        public DetailsStatusProgressAccessibilityIdentifiers AccessibilityIdentifiers { get; set; }
    }
}
