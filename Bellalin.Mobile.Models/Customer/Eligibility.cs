/*
 * Data-contract pair of an eligibility type and whether it holds.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Customer
{
    [DataContract]
    public class Eligibility
    {
        [DataMember]
        public EligibilityType Type { get; set; }

        /// <summary>
        /// This value is serialized under the name Value.
        /// </summary>
        [DataMember(Name = "Value")]
        public bool IsEligible { get; set; }
    }
}
