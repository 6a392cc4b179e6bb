/*
 * Settable holder for a title, a header, a subheader and whether a divider is shown.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public sealed class HeaderWithTitleDisplayData : BaseDisplayData
    {
        public string Title { get; set; }
        public string Header { get; set; }
        public string Subheader { get; set; }
        public bool ShowDivider { get; set; }
    }
}
