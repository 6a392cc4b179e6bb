/*
 * Carries the description texts for caveats and for fund risk levels; both are required data
 * members.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Pension
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public class PaymentDescriptions
    {
        [DataMember(IsRequired = true)]
        public List<CaveatDescription> CaveatDescriptions { get; set; }

        [DataMember(IsRequired = true)]
        public List<RiskLevelDescription> FundRiskLevelsDescriptions { get; set; }

        /// <summary>
        /// Leaves both lists null until they are assigned.
        /// </summary>
        public PaymentDescriptions()
        {
        }

        public PaymentDescriptions(List<CaveatDescription> caveatDescriptions,
            List<RiskLevelDescription> fundRiskLevelsDescriptions)
        {
            // The lists are stored by reference, so later changes to the caller's lists show
            // through here.
            CaveatDescriptions = caveatDescriptions;
            FundRiskLevelsDescriptions = fundRiskLevelsDescriptions;
        }
    }
}
