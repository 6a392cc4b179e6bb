using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// The policy document list response.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class PolicyDocumentListRetrievalResponse
    {
        /// <summary>
        /// Gets or sets the current documents.
        /// </summary>
        /// <value>
        /// The current documents.
        /// </value>
        [DataMember(Name = "CurrentDocuments")]
        public IList<DocumentResponse> CurrentDocuments { get; set; }

        /// <summary>
        /// Gets or sets the future documents.
        /// </summary>
        /// <value>
        /// The future documents.
        /// </value>
        [DataMember(Name = "FutureDocuments")]
        public IList<DocumentResponse> FutureDocuments { get; set; }

        /// <summary>
        /// Gets or sets the expired documents.
        /// </summary>
        /// <value>
        /// The expired documents.
        /// </value>
        [DataMember(Name = "ExpiredDocuments")]
        public IList<DocumentResponse> ExpiredDocuments { get; set; }
    }
}
