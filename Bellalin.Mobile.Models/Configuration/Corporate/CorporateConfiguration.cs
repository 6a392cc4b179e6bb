/*
 * Describes the data contract for a corporate configuration. It has a profile, a list of
 * promotions and a set of eligibilities, and serialization requires all three members.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;


namespace Bellalin.Mobile.Models.Configuration.Corporate
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class CorporateConfiguration
    {
        [DataMember(IsRequired = true)]
        public CorporateConfigurationProfile Profile { get; set; }

        /// <summary>
        /// The list is serialized under the member name Promos, not the property name.
        /// </summary>
        [DataMember(IsRequired = true, Name = "Promos")]
        public IList<CorporatePromotion> Promotions { get; set; }

        [DataMember(IsRequired = true)]
        public CorporateEligibilities Eligibilities { get; set; }

    }
}
