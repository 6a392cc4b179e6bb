/*
 * Holds the secure policy number of the product whose retrieval failed. The value is read-only
 * after construction.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class ProductRetrievalFailedEvent
    {
        public string SecurePolicyNumber { get; }

        public ProductRetrievalFailedEvent(string securePolicyNumber)
        {
            SecurePolicyNumber = securePolicyNumber;
        }
    }
}
