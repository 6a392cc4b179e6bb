/*
 * A flag set that YourRetirementAgeMakeAChangeStateManager rebuilds on each change. Present flags
 * choose which information panels to show, and Error flags name the failed check.
 */
namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class YourRetirementAgeMakeAChangeState
    {
        public bool PresentAnnuityInformation { get; set; }
        public bool PresentTwoRetirementAgesInformation { get; set; }
        public bool PresentImportantInformationChanged { get; set; }
        /// <summary>
        /// The manager sets this whenever it sets any information flag.
        /// </summary>
        public bool PresentInformationReadConfirmation { get; set; }
        public bool PresentPaymentsWillContinueInformation { get; set; }
        public bool PresentPremiumWaiverWontApplyInformation { get; set; }
        public bool PresentLifestageInformation { get; set; }
        public bool PresentLifetimeInformation { get; set; }
        public bool PresentMvrAppliesInformation { get; set; }
        public bool PresentMvrFreeInformation { get; set; }
        /// <summary>
        /// Set alongside each Error flag, so callers can test one value.
        /// </summary>
        public bool HasErrors { get; set; }
        public bool ErrorRetirementAgeNotChanged { get; set; }
        public bool ErrorRetirementAgeTooSoon { get; set; }
        public bool ErrorInformationReadConfirmationNotGiven { get; set; }
    }
}
