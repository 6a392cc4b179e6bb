/*
 * Gives view models the text for the flow that changes a pension retirement age, behind
 * IChangeRetirementAgeResources. Every property forwards to one ChangeRetirementAgeStrings entry
 * and reads it again on each get, so the class holds no state and needs no call order. The
 * properties cover the exit prompt, age selection and its errors, the important information
 * panels, the success and failure results, and the lifetime, lifestage and Mvr information text.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class ChangeRetirementAgeResources : IChangeRetirementAgeResources
    {
        public string ExitConfirmationTitle => ChangeRetirementAgeStrings.ExitConfirmationTitle;
        public string ExitConfirmationText => ChangeRetirementAgeStrings.ExitConfirmationText;

        public string ChangeAgeTitle => ChangeRetirementAgeStrings.ChangeAgeTitle;

        /// <summary>
        /// The property name ends in Text but the key it reads is ChangeAgeIntro, so search for the
        /// key, not the property name, when tracing this string.
        /// </summary>
        public string ChangeAgeIntroText => ChangeRetirementAgeStrings.ChangeAgeIntro;

        public string ChangeAgeSelectionTitle => ChangeRetirementAgeStrings.ChangeAgeSelectionTitle;

        /// <summary>
        /// The errors for an unchanged age, a retirement within six months and a missing
        /// confirmation are separate keys; this class only supplies the text and checks none of
        /// those conditions.
        /// </summary>
        public string ChangeAgeErrorRetirementAgeUnchangedText => ChangeRetirementAgeStrings.ChangeAgeErrorRetirementAgeUnchangedText;

        public string ChangeAgeErrorRetirementWithinSixMonthsText => ChangeRetirementAgeStrings.ChangeAgeErrorRetirementWithinSixMonthsText;

        public string ChangeAgeCallUsLinkText => ChangeRetirementAgeStrings.ChangeAgeCallUsLinkText;

        /// <summary>
        /// The phone number is read from the string resources like any other text, so changing it
        /// means editing the resource entry, not this class.
        /// </summary>
        public string ChangeAgeCallUsNumber => ChangeRetirementAgeStrings.ChangeAgeCallUsNumber;

        public string ChangeAgeErrorConfirmationRequiredText => ChangeRetirementAgeStrings.ChangeAgeErrorConfirmationRequiredText;

        public string ChangeAgeInformationTwoRetirementAges => ChangeRetirementAgeStrings.ChangeAgeInformationTwoRetirementAges;

        public string ChangeAgeImportantInformationTitle => ChangeRetirementAgeStrings.ChangeAgeImportantInformationTitle;

        public string ChangeAgeAnnuityInformationTitle => ChangeRetirementAgeStrings.ChangeAgeAnnuityInformationTitle;
        public string ChangeAgeAnnuityInformationText => ChangeRetirementAgeStrings.ChangeAgeAnnuityInformationText;
        /// <summary>
        /// The property name starts with ChangeRetirementAge while the key it reads is
        /// ChangeAgeImportantInformationChangedText; trace this one by its key.
        /// </summary>
        public string ChangeRetirementAgeImportantInformationChangedText => ChangeRetirementAgeStrings.ChangeAgeImportantInformationChangedText;

        public string ChangeAgeInformationReadConfirmationText => ChangeRetirementAgeStrings.ChangeAgeInformationReadConfirmationText;

        public string ChangeAgeSubmitText => ChangeRetirementAgeStrings.ChangeAgeSubmitText;

        public string ChangeAgeNeedHelpText => ChangeRetirementAgeStrings.ChangeAgeNeedHelpText;

        public string ChangeAgeSuccessTitleText => ChangeRetirementAgeStrings.ChangeAgeSuccessTitleText;

        public string ChangeAgeSuccessDescriptionOneText => ChangeRetirementAgeStrings.ChangeAgeSuccessDescriptionOneText;

        public string ChangeAgeSuccessDescriptionTwoText => ChangeRetirementAgeStrings.ChangeAgeSuccessDescriptionTwoText;

        public string ChangeAgeSuccessCloseText => ChangeRetirementAgeStrings.ChangeAgeSuccessCloseText;

        /// <summary>
        /// AboutThreeDaysText has no ChangeAge prefix, unlike most members here, so it is easy to
        /// miss when searching the flow's keys by prefix.
        /// </summary>
        public string AboutThreeDaysText => ChangeRetirementAgeStrings.AboutThreeDaysText;

        /// <summary>
        /// Each information topic from here on comes as a short text plus a longer Detail text,
        /// read from two separate keys.
        /// </summary>
        public string ChangeAgePaymentsWillContinueInformationText => ChangeRetirementAgeStrings.ChangeAgePaymentsWillContinueInformationText;
        public string ChangeAgePremiumWaiverWontApplyInformationText => ChangeRetirementAgeStrings.ChangeAgePremiumWaiverWontApplyInformationText;

        public string ChangeAgePaymentsWillContinueInformationDetailText => ChangeRetirementAgeStrings.ChangeAgePaymentsWillContinueInformationDetailText;
        public string ChangeAgePremiumWaiverWontApplyInformationDetailText => ChangeRetirementAgeStrings.ChangeAgePremiumWaiverWontApplyInformationDetailText;
        public string ChangeAgeWhatIsAPremiumWaiverText => ChangeRetirementAgeStrings.ChangeAgeWhatIsAPremiumWaiverText;
        public string ChangeAgeWhatIsAPremiumWaiverDetailText => ChangeRetirementAgeStrings.ChangeAgeWhatIsAPremiumWaiverDetailText;
        public string ChangeAgeFailedTitle => ChangeRetirementAgeStrings.ChangeAgeFailedTitle;
        public string ChangeAgeFailedMessage => ChangeRetirementAgeStrings.ChangeAgeFailedMessage;
        /// <summary>
        /// Lifetime and lifestage each have a title, a text, and one numbered section with its own
        /// title and text; a second section would need new keys and new properties here and in the
        /// interface.
        /// </summary>
        public string ChangeAgeLifetimeTitle => ChangeRetirementAgeStrings.ChangeAgeLifetimeTitle;

        public string ChangeAgeLifetimeText => ChangeRetirementAgeStrings.ChangeAgeLifetimeText;

        public string ChangeAgeLifetimeSection1Title => ChangeRetirementAgeStrings.ChangeAgeLifetimeSection1Title;

        public string ChangeAgeLifetimeSection1Text => ChangeRetirementAgeStrings.ChangeAgeLifetimeSection1Text;

        public string ChangeAgeLifestageTitle => ChangeRetirementAgeStrings.ChangeAgeLifestageTitle;

        public string ChangeAgeLifestageText => ChangeRetirementAgeStrings.ChangeAgeLifestageText;

        public string ChangeAgeLifestageSection1Title => ChangeRetirementAgeStrings.ChangeAgeLifestageSection1Title;

        public string ChangeAgeLifestageSection1Text => ChangeRetirementAgeStrings.ChangeAgeLifestageSection1Text;


        /// <summary>
        /// The Applies and Free variants each get their own information text and detail text.
        /// </summary>
        public string ChangeAgeMvrAppliesInformationText=> ChangeRetirementAgeStrings.ChangeAgeMvrAppliesInformationText;

        public string ChangeAgeMvrAppliesInformationDetailText=>ChangeRetirementAgeStrings.ChangeAgeMvrAppliesInformationDetailText;

        public string ChangeAgeMvrFreeInformationText=>ChangeRetirementAgeStrings.ChangeAgeMvrFreeInformationText;

        public string ChangeAgeMvrFreeInformationDetailText => ChangeRetirementAgeStrings.ChangeAgeMvrFreeInformationDetailText;

        /// <summary>
        /// Section 1 shares its text between the variants but has separate Free and Applies detail
        /// texts, whereas section 2 shares both its text and its detail.
        /// </summary>
        public string ChangeAgeMvrSharedSection1Text => ChangeRetirementAgeStrings.ChangeAgeMvrSharedSection1Text;

        public string ChangeAgeMvrFreeSection1DetailText => ChangeRetirementAgeStrings.ChangeAgeMvrFreeSection1DetailText;

        public string ChangeAgeMvrAppliesSection1DetailText => ChangeRetirementAgeStrings.ChangeAgeMvrAppliesSection1DetailText;

        public string ChangeAgeMvrSharedSection2Text => ChangeRetirementAgeStrings.ChangeAgeMvrSharedSection2Text;

        public string ChangeAgeMvrSharedSection2DetailText => ChangeRetirementAgeStrings.ChangeAgeMvrSharedSection2DetailText;
    }

}
