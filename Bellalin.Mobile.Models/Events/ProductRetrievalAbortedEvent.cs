/*
 * Holds the secure policy number of the product whose retrieval was aborted. The value is
 * read-only after construction.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class ProductRetrievalAbortedEvent
    {
        public string SecurePolicyNumber { get; }

        public ProductRetrievalAbortedEvent(string securePolicyNumber)
        {
            SecurePolicyNumber = securePolicyNumber;
        }
    }
}
