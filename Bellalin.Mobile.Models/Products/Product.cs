/*
 * Serves as the base of the product models here. It is a synchronized item carrying policy and
 * member numbers, type, display and code fields, scheme and variant, employer, required DpaLevel,
 * support channels, workplace and out-of-hours information. The two variant checks share one
 * private comparison against fixed names, and RenewableInsuranceProduct builds its Canary checks
 * on IsCanaryVariant.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Models.Products
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public class Product : SynchronizedItem
    {
        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public string SecurePolicyNumber { get; set; }

        [DataMember]
        public string SecureExternalPolicyNumber { get; set; }

        [DataMember]
        public string SecureMemberNumber { get; set; }

        [DataMember]
        public string InternalPolicyNumber { get; set; }

        [DataMember]
        public string ProductType { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string ProductCode { get; set; }

        [DataMember]
        public Scheme Scheme { get; set; }

        [DataMember]
        public string SchemeVariant { get; set; }

        [DataMember]
        public string EmployerName { get; set; }

        [DataMember]
        public string ProductSubType { get; set; }

        /// <summary>
        /// Serialized under the contract name DPALevel, while the property is named
        /// RequiredDpaLevel.
        /// </summary>
        [DataMember(Name = "DPALevel")]
        public DpaLevel RequiredDpaLevel { get; set; }

        [DataMember(Name = "SupportChannels")]
        public IList<SupportChannelType> SupportChannels { get; set; }

        [DataMember]
        public Workplace Workplace { get; set; }
        
        /// <summary>
        /// This property has no DataMember attribute, so on this DataContract type
        /// DataContractSerializer leaves it out.
        /// </summary>
        public OutOfHoursInfo OutOfHoursInfo { get; set; }

        /// <summary>
        /// True when the product's scheme variant is the Canary one (any letter case).
        /// </summary>
        public bool IsCanaryVariant() => IsSchemeVariant("Canary");

        /// <summary>
        /// True when the product's scheme variant is the BellalinPlus one (any letter case).
        /// </summary>
        public bool IsBellalinPlusVariant() => IsSchemeVariant("BellalinPlus");

        /// <summary>
        /// Both variant checks use this ordinal, case-insensitive match, so "canary" or "CANARY"
        /// counts as Canary. A null SchemeVariant never matches, because the names passed in are
        /// non-null.
        /// </summary>
        private bool IsSchemeVariant(string variant) => string.Equals(SchemeVariant, variant, System.StringComparison.OrdinalIgnoreCase);
    }
}
