using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// The quotes model.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class Quotes
    {
        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        [DataMember]
        public IList<QuoteItem> Items { get; set; }
    }
}
