/*
 * Data for one row in an information section and the identifiers of its labels.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Details.ViewModels.Information
{
    [ExcludeFromCodeCoverage]
    public sealed class DetailsInformationItemAccessibilityIdentifiers
    {
        public string TitleIdentifier { get; set; }

        public string ValueIdentifier { get; set; }

        public string ValueTwoIdentifier { get; set; }
    }

    /// <summary>
    /// The fields used depend on ItemType: the second title and value serve the two-value layouts,
    /// and the commands serve the clickable layouts. Nothing here enforces that pairing.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class DetailsInformationItemViewModel
    {
        public string Title { get; set; }
        
        public string TitleTwo { get; set; }

        public string Value { get; set; }
        
        public string ValueTwo { get; set; }

        public bool IsExpanded { get; set; }
        
        public DetailsInformationItemType ItemType { get; set; }
        
        public IAsyncCommand SectionClickedCommand { get; set; }
        
        public IAsyncCommand LinkClickedCommand { get; set; }

        public DetailsInformationItemAccessibilityIdentifiers AccessibilityIdentifiers { get; set; }
    }
}
