/*
 * Tappable display data with a single read-only title supplied at construction.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData.Documents
{
    [ExcludeFromCodeCoverage]
    public sealed class ViewAllDocumentsDisplayData : BaseTappableDisplayData
    {
        public string Title { get; }

        public ViewAllDocumentsDisplayData(string title)
        {
            this.Title = title;
        }
    }
}
