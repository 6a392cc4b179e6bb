/*
 * Carries the inputs for a retirement age change: date of birth, current date and retirement age,
 * whether two retirement ages apply, the account type and the caveats.
 */
using System;
using Bellalin.Mobile.Models.Pension.Retirement;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class RetirementAgeChangeInformation
    {
        public DateTime DateOfBirth { get; set; }

        public DateTime CurrentDate { get; set; }

        public int CurrentRetirementAge { get; set; }

        public bool HasTwoRetirementAges { get; set; }

        public RetirementAgeAccountType AccountType { get; set; }

        public ChangeRetirementDateCaveats Caveats { get; set; }
    }
}
