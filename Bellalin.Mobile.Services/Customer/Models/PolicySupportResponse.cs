using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// The policy support response.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class PolicySupportResponse
    {
        /// <summary>
        /// Gets or sets the phone number.
        /// </summary>
        /// <value>
        /// The phone number.
        /// </value>
        [DataMember(Name = "content")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Gets or sets the support times.
        /// </summary>
        /// <value>
        /// The support times.
        /// </value>
        [DataMember(Name = "openHours")]
        public IList<BusinessHours> SupportTimes { get; set; }
    }
}
