using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// The quote item model.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class QuoteItem
    {
        /// <summary>
        /// Gets or sets the product category.
        /// </summary>
        /// <value>
        /// The product category.
        /// </value>
        [DataMember]
        public string ProductCategory { get; set; }

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>
        /// The reference.
        /// </value>
        [DataMember]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets the cover start date.
        /// </summary>
        /// <value>
        /// The cover start date.
        /// </value>
        [DataMember]
        public DateTime CoverStartDate { get; set; }

        /// <summary>
        /// Gets or sets the expiry date.
        /// </summary>
        /// <value>
        /// The expiry date.
        /// </value>
        [DataMember]
        public DateTime ExpiryDate { get; set; }

        /// <summary>
        /// Gets or sets the premium.
        /// </summary>
        /// <value>
        /// The premium.
        /// </value>
        [DataMember]
        public QuotePremium Premium { get; set; }
    }
}
