/*
 * Supplies the wording for the retirement age change flow as get-only strings. It covers an exit
 * confirmation, the selection view, error texts, information sections, and success and failure
 * texts. It holds no logic. Choosing which information or error member to show, and in what order,
 * is left to the caller. Most members share the ChangeAge prefix, but a few such as
 * AboutThreeDaysText and ChangeRetirementAgeImportantInformationChangedText do not, so a search on
 * that prefix misses them.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface IChangeRetirementAgeResources
    {
        //---------------------------------- Exit confirmation pop up ----------------------------------
        string ExitConfirmationTitle { get; }
        string ExitConfirmationText { get; }

        //---------------------------------- Change retirement age view ----------------------------------
        string ChangeAgeTitle { get; }
        string ChangeAgeIntroText { get; }
        string ChangeAgeSelectionTitle { get; }
        string ChangeAgeErrorRetirementAgeUnchangedText { get; }
        string ChangeAgeErrorRetirementWithinSixMonthsText { get; }
        string ChangeAgeCallUsLinkText { get; }
        /// <summary>
        /// ChangeAgeCallUsNumber is typed as a plain string like the rest, so nothing here checks
        /// its content.
        /// </summary>
        string ChangeAgeCallUsNumber { get; }
        string ChangeAgeErrorConfirmationRequiredText { get; }
        string ChangeAgeInformationTwoRetirementAges { get; }
        string ChangeAgeImportantInformationTitle { get; }
        string ChangeAgeAnnuityInformationTitle { get; }
        string ChangeAgeAnnuityInformationText { get; }
        /// <summary>
        /// This member lacks the ChangeAge prefix its neighbours share, so look it up by its full
        /// name.
        /// </summary>
        string ChangeRetirementAgeImportantInformationChangedText { get; }
        string ChangeAgeInformationReadConfirmationText { get; }
        string ChangeAgeSubmitText { get; }
        string ChangeAgeNeedHelpText { get; }
        string ChangeAgeSuccessTitleText { get; }
        string ChangeAgeSuccessDescriptionOneText { get; }
        string ChangeAgeSuccessDescriptionTwoText { get; }
        string ChangeAgeSuccessCloseText { get; }
        string AboutThreeDaysText { get; }
        string ChangeAgePaymentsWillContinueInformationText { get; }
        string ChangeAgePremiumWaiverWontApplyInformationText { get; }
        string ChangeAgePaymentsWillContinueInformationDetailText { get; }
        string ChangeAgePremiumWaiverWontApplyInformationDetailText { get; }
        string ChangeAgeWhatIsAPremiumWaiverText { get; }
        string ChangeAgeWhatIsAPremiumWaiverDetailText { get; }
        string ChangeAgeFailedTitle { get; }
        string ChangeAgeFailedMessage { get; }
        string ChangeAgeLifetimeTitle { get; }
        string ChangeAgeLifetimeText { get; }
        /// <summary>
        /// The Lifetime and Lifestage groups each declare one numbered section, with a title and
        /// text member each. Adding a second section means new members here and in every
        /// implementation.
        /// </summary>
        string ChangeAgeLifetimeSection1Title { get; }
        string ChangeAgeLifetimeSection1Text { get; }
        string ChangeAgeLifestageTitle { get; }
        string ChangeAgeLifestageText { get; }
        string ChangeAgeLifestageSection1Title { get; }
        string ChangeAgeLifestageSection1Text { get; }
        string ChangeAgeMvrAppliesInformationText { get; }
        string ChangeAgeMvrAppliesInformationDetailText { get; }
        string ChangeAgeMvrFreeInformationText { get; }
        string ChangeAgeMvrFreeInformationDetailText { get; }
        /// <summary>
        /// Section 1 detail comes in separate Free and Applies members, while section 2 has a
        /// single shared detail member. Code that switches between the two Mvr variants therefore
        /// needs to choose only for section 1.
        /// </summary>
        string ChangeAgeMvrSharedSection1Text { get; }
        string ChangeAgeMvrFreeSection1DetailText { get; }
        string ChangeAgeMvrAppliesSection1DetailText { get; }
        string ChangeAgeMvrSharedSection2Text { get; }
        string ChangeAgeMvrSharedSection2DetailText { get; }
    }
}
