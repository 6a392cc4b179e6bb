/*
 * Strings for the policy unlock flow. It offers unlocking by photo ID (passport or driving
 * licence) or by policy questions, then covers consent, processing, submission results and the
 * closing log-out or full-access screens.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public interface IDpaUnlockResources
    {
        /// <summary>
        /// Unlock options screen text, including the divider between options and consent wording
        /// with a more-info message and link.
        /// </summary>
        string UnlockPolicyText { get; }
        string UnlockYourPolicyText { get; }
        string NeedOnlyOnceText { get; }
        string UnlockYourPolicyDescription { get; }
        string Title { get; }
        string UnlockOptionsDividerText { get; }
        string UnlockDetail { get; }
        string FastEasySecureText { get; }
        string DrivingLicenseOrPassportText { get; }
        string UnlockWithPolicyQuestions { get; }
        string PolicyQuestionsText { get; }
        string Done { get; }
        string Continue { get; }
        string ByContinuingYouConsentMessage { get; }
        string ConsentMoreInfoMessage { get; }
        string ConsentMoreInfoLink { get; }
        string IfYouDoNotConsentMessage { get; }

        /// <summary>
        /// Photo ID choice and processing text, including the passport and driving licence labels
        /// and descriptions.
        /// </summary>
        string UnlockWithPolicyQuestionsShortTitle { get; }
        string ChooseAnId { get; }
        string ProcessingHeader { get; }
        string DrivingLicense { get; }
        string DrivingLicenseText { get; }
        string ProcessingConfirmationMessage { get; }
        string ProcessingInformation { get; }
        string ProcessingNotificationMessage { get; }

        string Passport { get; }
        string PassportText { get; }

        /// <summary>
        /// Icon value for the passport option, paired with the driving licence icon below.
        /// </summary>
        string UnlockWithPassportIcon { get; }

        string UnlockWithDriversLicenseIcon { get; }

        /// <summary>
        /// Header and body text for a photo upload that failed to start.
        /// </summary>
        string PhotoUploadStatusStartFailedHeader { get; }
        string PhotoUploadStatusStartFailedBody { get; }

        string Ok { get; }

        string UnlockPhotoDetail { get; }
        string UnlockPolicyQuestionsTitle { get; }
        string UnlockWithPolicyQuestionsLink { get; }
        string UnlockPhotoDocumentTitle { get; }

        string UnlockWithPassportTitle { get; }
        string UnlockWithPassportDetail { get; }

        string UnlockWithDriversLicenseTitle { get; }
        string UnlockWithDriversLicenseDetail { get; }
        /// <summary>
        /// Photo unlock error text, submission success and failure text, a contact number and the
        /// consent screen text.
        /// </summary>
        string PhotoUnlockGeneralError { get; }
        string PhotoUnlockCameraPermissionError { get; }
        string SubmittedSuccessHeader { get; }
        string SubmittedSuccessBody { get; }
        string ContactUsPhoneNumber { get; }
        string SubmissionFailedHeader { get; }
        string SubmissionFailedBody { get; }
        string StartAgain { get; }
        string ConsentTitle { get; }
        string ConsentDescriptionOne { get; }
        string ConsentMoreInfo { get; }
        string ConsentDescriptionTwo { get; }
        string ContinueButtonText { get; }
        string UnlockConsentDetailPrivacy { get; }

        /// <summary>
        /// Outcome text after unlocking: log-out choices, unlocked and failed titles and messages,
        /// and the options card header image path.
        /// </summary>
        string SuccessfulLogOut { get; }

        string SuccessfulLogOutNoThanks { get; }
        string PolicyUnlockedTitle { get; }
        string PolicyFailedTitle { get; }
        string SuccessfulLogOutMessage { get; }
        string SuccessfulFullAccessMessage { get; }
        string FailureMessage { get; }
        string UnlockOptionsCardHeaderImagePath { get; }

        /// <summary>
        /// Processing text for the Idv route, then the two-step verification prompt and the
        /// return-to-dashboard label.
        /// </summary>
        string ProcessingIdvHeader { get; }
        string ProcessingIdvConfirmationMessage { get; }

        string IdvTwoStepVerificationNotificationMessage { get; }
        string SetUpTwoStepVerification { get; }
        string ReturnToDashboard { get; }
    }
}
