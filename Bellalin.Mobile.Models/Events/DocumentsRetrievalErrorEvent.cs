/*
 * Holds one DocumentRetrievalError; unlike most sibling types the property has a public setter, so
 * it can be replaced after construction.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Documents;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class DocumentsRetrievalErrorEvent
    {
        public DocumentRetrievalError Error { get; set; }

        public DocumentsRetrievalErrorEvent(DocumentRetrievalError error)
        {
            Error = error;
        }
    }
}
