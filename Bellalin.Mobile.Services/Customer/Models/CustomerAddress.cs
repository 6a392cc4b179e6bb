/*
 * Holds an address as nine string members. Each is marked [DataMember] with no name, so the
 * contract uses the property name, and none sets IsRequired, so the contract does not demand any
 * of them.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// The customer's address as the customer and subscription services return it.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class CustomerAddress
    {
        /// <summary>
        /// Address1 to Address4 are the numbered address lines. Town, City, County, Country and
        /// Postcode are kept as separate members.
        /// </summary>
        [DataMember]
        public string Address1 { get; set; }

        [DataMember]
        public string Address2 { get; set; }

        [DataMember]
        public string Address3 { get; set; }

        [DataMember]
        public string Address4 { get; set; }

        [DataMember]
        public string Town { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string County { get; set; }

        [DataMember]
        public string Country { get; set; }

        [DataMember]
        public string Postcode { get; set; }
    }
}
