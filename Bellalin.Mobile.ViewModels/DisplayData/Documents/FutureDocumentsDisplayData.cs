/*
 * Tappable display data that holds only a read-only title, set once through the constructor.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData.Documents
{
    [ExcludeFromCodeCoverage]
    public sealed class FutureDocumentsDisplayData : BaseTappableDisplayData
    {
        public string Title { get; }

        public FutureDocumentsDisplayData(string title)
        {
            this.Title = title;
        }
    }
}
