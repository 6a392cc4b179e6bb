/*
 * Extends the base product for private health cover with a member number, dependants, underwriting
 * type, limits and a documents reference, all as data contract members. Each limit gives its type
 * with an optional total and used amount.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using ExcludeFromCodeCoverage = System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute;

namespace Bellalin.Mobile.Models.Products
{
    [DataContract]
    public class PrivateHealthInsuranceProduct : Product
    {
        [DataMember]
        public string MemberNumber { get; set; }

        [DataMember]
        public List<Dependant> Dependants { get; set; }

        [DataMember]
        public UnderwritingType UnderwritingType { get; set; }

        [DataMember]
        public List<Limit> Limits { get; set; }

        [DataMember]
        public string DocumentsReference { get; set; }
    }
}
