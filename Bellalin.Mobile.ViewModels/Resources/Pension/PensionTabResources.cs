/*
 * Gives code that holds an IPensionTabResources the pension-tab display text by forwarding each
 * read-only property to a static member of PensionStrings. This class stores and caches nothing.
 * Each property read goes back to PensionStrings, so the caller sees whatever that member yields
 * at the moment of the call. There is no shared state and no required call order, and no value is
 * transformed on the way through.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class PensionTabResources : IPensionTabResources
    {
        /// <summary>
        /// No formatting is applied here. The raw text from PensionStrings is handed back, and any
        /// argument substitution is left to the caller.
        /// </summary>
        public string PensionValueButtonRetirementAgeAdditionalInfoFormat
        {
            get
            {
                return PensionStrings.PensionValueButtonRetirementAgeAdditionalInfoFormat;
            }
        }

        public string PensionValueButtonSetRetirementAgeAdditionalInfo
        {
            get
            {
                return PensionStrings.PensionValueButtonSetRetirementAgeAdditionalInfo;
            }
        }

        public string PensionValueButtonRetirementAge
        {
            get
            {
                return PensionStrings.PensionValueButtonRetirementAge;
            }
        }

        public string PensionValueButtonRetirementAgeDetail
        {
            get
            {
                return PensionStrings.PensionValueButtonRetirementAgeDetail;
            }
        }

        public string PensionButtonMakeRegularPaymentsDetails
        {
            get
            {
                return PensionStrings.PensionButtonMakeRegularPaymentsDetails;
            }
        }

        public string PensionButtonMakePaymentsDetails
        {
            get
            {
                return PensionStrings.PensionButtonMakePaymentsDetails;
            }
        }

        public string PensionButtonMakePayments
        {
            get
            {
                return PensionStrings.PensionButtonMakePayments;
            }
        }

        public string PensionValueButtonTransferPensionFund
        {
            get
            {
                return PensionStrings.PensionValueButtonTransferPensionFund;
            }
        }

        public string PensionValueButtonTransferPensionFundDetails
        {
            get
            {
                return PensionStrings.PensionValueButtonTransferPensionFundDetails;
            }
        }

        public string YourBeneficiariesManageButtonText
        {
            get
            {
                return PensionStrings.YourBeneficiariesManageButtonText;
            }
        }

        public string YourBeneficiariesManageButtonTextDetail
        {
            get
            {
                return PensionStrings.YourBeneficiariesManageButtonTextDetail;
            }
        }

        public string PensionValueButtonFutureDetail
        {
            get
            {
                return PensionStrings.PensionValueButtonFutureDetail;
            }
        }

        public string MoreFromYourPensionButton
        {
            get
            {
                return PensionStrings.MoreFromYourPensionButton;
            }
        }

        public string MoreFromYourPensionButtonDetail
        {
            get
            {
                return PensionStrings.MoreFromYourPensionButtonDetail;
            }
        }

        /// <summary>
        /// The property name and its source name differ here: PensionGuidanceCallButtonImage reads
        /// PensionStrings.PensionGuidanceManageCallButtonImage, so searching PensionStrings for the
        /// property name will not find its source. Despite "Image" in the name, the value is a
        /// string returned as is.
        /// </summary>
        public string PensionGuidanceCallButtonImage
        {
            get
            {
                return PensionStrings.PensionGuidanceManageCallButtonImage;
            }
        }

        /// <summary>
        /// The same naming shift applies here. BookGuidanceCallButton reads
        /// PensionStrings.BookGuidanceManageCallButton, and the Detail property below reads
        /// BookGuidanceManageCallButtonDetail. Renaming either side means updating this mapping.
        /// </summary>
        public string BookGuidanceCallButton
        {
            get
            {
                return PensionStrings.BookGuidanceManageCallButton;
            }
        }

        public string BookGuidanceCallButtonDetail
        {
            get
            {
                return PensionStrings.BookGuidanceManageCallButtonDetail;
            }
        }

        /// <summary>
        /// Three beneficiary additional-info texts follow, each bound to its own PensionStrings
        /// member. This class does not decide which one is shown; the caller does.
        /// </summary>
        public string YourSetBeneficiariesManageButtonTextAdditionalInfo
        {
            get
            {
                return PensionStrings.YourSetBeneficiariesManageButtonTextAdditionalInfo;
            }
        }

        public string YourBeneficiaryManageButtonTextAdditionalInfo
        {
            get
            {
                return PensionStrings.YourBeneficiaryManageButtonTextAdditionalInfo;
            }
        }

        /// <summary>
        /// Like the retirement-age format text, this is returned without any substitution.
        /// </summary>
        public string YourBeneficiariesManageButtonTextAdditionalInfoFormat
        {
            get
            {
                return PensionStrings.YourBeneficiariesManageButtonTextAdditionalInfoFormat;
            }
        }

        public string PensionValueButtonFuture
        {
            get
            {
                return PensionStrings.PensionValueButtonFuture;
            }
        }

        /// <summary>
        /// The payment-breakdown subheader, footer and button texts come from three distinct
        /// PensionStrings members and do not depend on one another.
        /// </summary>
        public string YourPaymentBreakdownSubheader
        {
            get
            {
                return PensionStrings.YourPaymentBreakdownSubheader;
            }
        }

        public string YourPaymentBreakdownFooterText
        {
            get
            {
                return PensionStrings.YourPaymentBreakdownFooterText;
            }
        }

        public string YourPaymentBreakdownButtonText
        {
            get
            {
                return PensionStrings.YourPaymentBreakdownButtonText;
            }
        }
    }
}
