/*
 * Mutable container with no constructor: a policy number plus three separate PolicyDocument lists
 * for current, future and expired documents, each null until assigned.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using Bellalin.Mobile.Models.Customer;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class DocumentsRetrievalSuccessEvent
    {
        public string PolicyNumber { get; set; }
        public IList<PolicyDocument> CurrentDocuments { get; set; }
        public IList<PolicyDocument> FutureDocuments { get; set; }
        public IList<PolicyDocument> ExpiredDocuments { get; set; }
    }
}
