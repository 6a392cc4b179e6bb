/*
 * Immutable holder for one Error from the Results namespace, passed to the constructor and exposed
 * read-only.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Results;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class DocumentRetrievalErrorEvent
    {
        public Error Error { get; }

        public DocumentRetrievalErrorEvent(Error error)
        {
            Error = error;
        }
    }
}
