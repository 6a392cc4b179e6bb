/*
 * Mutable bundle for a retirement date change: the current time, minimum and maximum retirement
 * ages, an approach, a with-profits fund group and two policy flags.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Pension.Retirement
{
    [ExcludeFromCodeCoverage]
    public sealed class ChangeRetirementDateCaveats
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
