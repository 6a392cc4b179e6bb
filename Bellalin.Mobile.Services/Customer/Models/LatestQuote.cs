using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// The latest quote model.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class LatestQuote
    {
        /// <summary>
        /// Gets or sets the subscription quote reference.
        /// </summary>
        /// <value>
        /// The subscription quote reference.
        /// </value>
        [DataMember]
        public string SubscriptionQuoteReference { get; set; }

        /// <summary>
        /// Gets or sets the quotes.
        /// </summary>
        /// <value>
        /// The quotes.
        /// </value>
        [DataMember]
        public Quotes Quotes { get; set; }
    }
}
