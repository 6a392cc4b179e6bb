using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Customer;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// The policy document list retrieval result.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class PolicyDocumentListRetrievalResult
    {
        /// <summary>
        /// Gets the current documents.
        /// </summary>
        /// <value>
        /// The current documents.
        /// </value>
        public IList<PolicyDocument> CurrentDocuments { get; }

        /// <summary>
        /// Gets the future documents.
        /// </summary>
        /// <value>
        /// The future documents.
        /// </value>
        public IList<PolicyDocument> FutureDocuments { get; }

        /// <summary>
        /// Gets the expired documents.
        /// </summary>
        /// <value>
        /// The expired documents.
        /// </value>
        public IList<PolicyDocument> ExpiredDocuments { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PolicyDocumentListRetrievalResult"/> class.
        /// </summary>
        /// <param name="currentDocuments">The current documents.</param>
        /// <param name="futureDocuments">The future documents.</param>
        /// <param name="expiredDocuments">The expired documents.</param>
        public PolicyDocumentListRetrievalResult(IList<PolicyDocument> currentDocuments, IList<PolicyDocument> futureDocuments, IList<PolicyDocument> expiredDocuments)
        {
            // The three lists are kept by reference exactly as passed, without copying or null
            // checks. A missing group from the mapper therefore surfaces here as null rather than
            // empty, and callers should expect either.
            CurrentDocuments = currentDocuments;
            FutureDocuments = futureDocuments;
            ExpiredDocuments = expiredDocuments;
        }
    }
}
