/*
 * Immutable set of three strings for a retrieved document: its id, its name and an optional policy
 * number.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class DocumentRetrievalSuccessEvent
    {
        public string DocumentId { get; }
        public string DocumentName { get; }
        public string PolicyNumber { get; }

        /// <summary>
        /// PolicyNumber defaults to null, so callers without a policy context can omit it.
        /// </summary>
        public DocumentRetrievalSuccessEvent(string documentId, string documentName, string policyNumber = null)
        {
            DocumentId = documentId;
            DocumentName = documentName;
            PolicyNumber = policyNumber;
        }
    }
}
