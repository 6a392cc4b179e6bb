/*
 * Groups a policy's documents into current, future and expired lists. It also holds a status value
 * for how retrieval of them went.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Models.Customer
{
    public class PolicyDocuments
    {
        public string PolicyNumber { get; set; }

        public IList<PolicyDocument> CurrentDocuments { get; set; }

        public IList<PolicyDocument> FutureDocuments { get; set; }

        public IList<PolicyDocument> ExpiredDocuments { get; set; }

        public PolicyDocumentRetrievalStatus RetrievalStatus { get; set; }
    }
}
