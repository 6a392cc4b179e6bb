/*
 * Immutable display data holding only a list section's header text.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public sealed class ListSectionHeaderDisplayData : BaseDisplayData
    {
        public string Header { get; }

        public ListSectionHeaderDisplayData(string header)
        {
            Header = header;
        }
    }
}
