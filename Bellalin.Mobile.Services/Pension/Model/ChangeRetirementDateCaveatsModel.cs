/*
 * Holds the limits and flags that apply to changing a retirement date, once as a serialized
 * response and once as a result class with the same seven members.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Pension.Retirement;

namespace Bellalin.Mobile.Services.Pension.Model
{
    /// <summary>
    /// Unlike the other response classes here, this one has no DataContract attribute, and its
    /// members give no Name.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ChangeRetirementDateCaveatsResponse
    {
        [DataMember]
        public DateTime CurrentDateTime { get; set; }

        [DataMember]
        public int RetirementAgeMin { get; set; }

        [DataMember]
        public int RetirementAgeMax { get; set; }

        [DataMember]
        public RetirementAgeApproach Approach { get; set; }

        [DataMember]
        public FundGroup FundGroupWithProfits { get; set; }

        [DataMember]
        public bool HasPremiumWaiver { get; set; }

        [DataMember]
        public bool HasIndividualPersonalPension { get; set; }
    }

    /// <summary>
    /// Every property is settable and there is no status member, so the result is filled by
    /// assigning each property rather than through a constructor.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ChangeRetirementDateCaveatsResult
    {
        public DateTime CurrentDateTime { get; set; }

        public int RetirementAgeMin { get; set; }

        public int RetirementAgeMax { get; set; }

        public RetirementAgeApproach Approach { get; set; }

        public FundGroup FundGroupWithProfits { get; set; }

        public bool HasPremiumWaiver { get; set; }

        public bool HasIndividualPersonalPension { get; set; }
    }
}
