/*
 * Carries a flat set of boolean switches, one per feature, that a pension detail screen reads to
 * decide which sections and actions to show. Every switch starts at false, so any switch that is
 * not set stays off. PensionProduct holds one instance of this class.
 */
using System;

namespace Bellalin.Mobile.Models.Products
{
    /// <summary>
    /// A model for additionalInformationAvailability, including functionality toggles
    /// for pension detail views
    /// </summary>
    public class AdditionalInformationAvailability
    {
        public bool ManageBeneficiaries { get; set; }

        public bool ViewBeneficiaries { get; set; }

        public bool ViewMonetaryTransactions { get; set; }

        public bool ViewFunds { get; set; }
        
        public bool SinglePaymentCTA { get; set; }
        
        public bool TransferPensionFund { get; set; }
        
        /// <summary>
        /// The Obsolete attribute has no error flag, so code that still reads or writes this
        /// property compiles with a warning rather than failing.
        /// </summary>
        [Obsolete("This property is supporting older versions of the app, but no longer used.")]
        public bool ViewChangeRetirementDateCTA { get; set; }
        
        public bool ChangeRetirementAgeNativeJourney { get; set; }
        
        public bool ViewDeterministicDetails { get; set; }
        
        public bool ViewChangePersonalContributionCTA { get; set; }
        
        public bool ViewFutureOfYourPension { get; set; }
        
        public bool DisplayMinimumData { get; set; }
        
        public bool ViewTransferValue { get; set; }
        
        public bool EligibleForOnlineTransferInJourney { get; set; }

        public bool ViewPensionToday { get; set; }

        public bool ViewPensionSnapshot { get; set; }
    }
}
