/*
 * Exposes the strings for the policy unlock screens through IDpaUnlockResources, as read-only
 * properties: intro text, consent, document choice, processing, success and failure messages, and
 * a few image and contact values. Each getter forwards to a static member of
 * DpaUnlockStringResources, except Continue and Done, which read CommonStrings. Nothing is stored
 * or cached: every read evaluates the static member again, so the caller gets whatever that member
 * returns at that moment. The class holds no state, so instances are interchangeable and the
 * properties can be read in any order.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    /// <summary>
    /// Because view models can depend on IDpaUnlockResources rather than on the static resource
    /// classes, another implementation can supply different text, for example in a test.
    /// </summary>
    public class DpaUnlockResources : IDpaUnlockResources
    {
        public string UnlockPolicyText => DpaUnlockStringResources.UnlockPolicyText;

        public string UnlockYourPolicyText => DpaUnlockStringResources.UnlockYourPolicyText;

        public string NeedOnlyOnceText => DpaUnlockStringResources.NeedOnlyOnceText;

        public string UnlockYourPolicyDescription => DpaUnlockStringResources.UnlockYourPolicyDescription;

        public string FastEasySecureText => DpaUnlockStringResources.FastEasySecureText;

        public string DrivingLicenseOrPassportText => DpaUnlockStringResources.DrivingLicenseOrPassportText;

        public string UnlockWithPolicyQuestions => DpaUnlockStringResources.UnlockWithPolicyQuestions;

        public string PolicyQuestionsText => DpaUnlockStringResources.PolicyQuestionsText;

        /// <summary>
        /// Continue and Done are shared with other screens through CommonStrings.
        /// FastTrackRegistrationResources.Continue reads the same CommonStrings.Continue member, so
        /// editing that entry changes the label on both screens.
        /// </summary>
        public string Continue => CommonStrings.Continue;

        public string Done => CommonStrings.Done;

        public string ByContinuingYouConsentMessage => DpaUnlockStringResources.ByContinuingYouConsentMessage;

        public string ConsentMoreInfoMessage => DpaUnlockStringResources.ConsentMoreInfoMessage;

        /// <summary>
        /// Link values pass through exactly like display text. Nothing here checks their form or
        /// combines them with the message members around them.
        /// </summary>
        public string ConsentMoreInfoLink => DpaUnlockStringResources.ConsentMoreInfoLink;

        public string IfYouDoNotConsentMessage => DpaUnlockStringResources.IfYouDoNotConsentMessage;

        public string ConsentTitle => DpaUnlockStringResources.ConsentTitle;

        public string UnlockWithPolicyQuestionsShortTitle => DpaUnlockStringResources.UnlockWithPolicyQuestionsShortTitle;

        public string ChooseAnId => DpaUnlockStringResources.ChooseAnId;

        public string ProcessingHeader => DpaUnlockStringResources.ProcessingHeader;

        public string DrivingLicense => DpaUnlockStringResources.DrivingLicense;

        public string ProcessingConfirmationMessage => DpaUnlockStringResources.ProcessingConfirmationMessage;

        public string DrivingLicenseText => DpaUnlockStringResources.DrivingLicenseText;

        public string ProcessingInformation => DpaUnlockStringResources.ProcessingInformation;

        public string Passport => DpaUnlockStringResources.Passport;

        public string ProcessingNotificationMessage => DpaUnlockStringResources.ProcessingNotificationMessage;

        public string PassportText => DpaUnlockStringResources.PassportText;

        /// <summary>
        /// The icon properties, like UnlockOptionsCardHeaderImagePath further down, are returned as
        /// plain strings from the same resource class. This class does not check or transform their
        /// content.
        /// </summary>
        public string UnlockWithPassportIcon => DpaUnlockStringResources.UnlockWithPassportIcon;

        public string UnlockWithDriversLicenseIcon => DpaUnlockStringResources.UnlockWithDriversLicenseIcon;

        public string PhotoUploadStatusStartFailedHeader => DpaUnlockStringResources.PhotoUploadStatusStartFailedHeader;

        public string PhotoUploadStatusStartFailedBody => DpaUnlockStringResources.PhotoUploadStatusStartFailedBody;

        /// <summary>
        /// Ok, unlike Continue and Done, comes from DpaUnlockStringResources rather than
        /// CommonStrings, so editing the common strings leaves this label unchanged.
        /// </summary>
        public string Ok => DpaUnlockStringResources.Ok;

        public string Title => DpaUnlockStringResources.Title;

        public string UnlockOptionsDividerText => DpaUnlockStringResources.UnlockOptionsDividerText;

        public string UnlockDetail => DpaUnlockStringResources.UnlockDetail;

        public string UnlockPhotoDetail => DpaUnlockStringResources.UnlockPhotoDetail;

        public string UnlockPolicyQuestionsTitle => DpaUnlockStringResources.UnlockPolicyQuestionsTitle;

        public string UnlockWithPolicyQuestionsLink => DpaUnlockStringResources.UnlockWithPolicyQuestionsLink;

        public string UnlockPhotoDocumentTitle => DpaUnlockStringResources.UnlockPhotoDocumentTitle;

        public string UnlockWithPassportTitle => DpaUnlockStringResources.UnlockWithPassportTitle;

        public string UnlockWithPassportDetail => DpaUnlockStringResources.UnlockWithPassportDetail;

        public string UnlockWithDriversLicenseTitle => DpaUnlockStringResources.UnlockWithDriversLicenseTitle;

        public string UnlockWithDriversLicenseDetail => DpaUnlockStringResources.UnlockWithDriversLicenseDetail;

        public string PhotoUnlockGeneralError => DpaUnlockStringResources.PhotoUnlockGeneralError;

        public string PhotoUnlockCameraPermissionError => DpaUnlockStringResources.PhotoUnlockCameraPermissionError;

        public string SubmittedSuccessHeader => DpaUnlockStringResources.SubmittedSuccessHeader;

        public string SubmittedSuccessBody => DpaUnlockStringResources.SubmittedSuccessBody;

        /// <summary>
        /// The phone number is returned exactly as stored in the resource class; any formatting for
        /// display happens in the caller.
        /// </summary>
        public string ContactUsPhoneNumber => DpaUnlockStringResources.ContactUsPhoneNumber;

        public string SubmissionFailedHeader => DpaUnlockStringResources.SubmissionFailedHeader;

        public string SubmissionFailedBody => DpaUnlockStringResources.SubmissionFailedBody;

        public string StartAgain => DpaUnlockStringResources.StartAgain;

        public string ConsentDescriptionOne => DpaUnlockStringResources.ConsentDescriptionOne;

        public string ConsentMoreInfo => DpaUnlockStringResources.ConsentMoreInfo;

        public string ConsentDescriptionTwo => DpaUnlockStringResources.ConsentDescriptionTwo;

        public string ContinueButtonText => DpaUnlockStringResources.ContinueButtonText;

        public string UnlockConsentDetailPrivacy => DpaUnlockStringResources.UnlockConsentDetailPrivacy;

        public string SuccessfulLogOut => DpaUnlockStringResources.SuccessfulLogOut;

        public string SuccessfulLogOutNoThanks => DpaUnlockStringResources.SuccessfulLogOutNoThanks;

        /// <summary>
        /// Unlocked and failed outcomes use separate titles and messages; choosing which pair to
        /// show is left to the caller.
        /// </summary>
        public string PolicyUnlockedTitle =>DpaUnlockStringResources.PolicyUnlockedTitle;

        public string PolicyFailedTitle => DpaUnlockStringResources.PolicyFailedTitle;

        public string SuccessfulLogOutMessage => DpaUnlockStringResources.SuccessfulLogOutMessage;

        public string SuccessfulFullAccessMessage => DpaUnlockStringResources.SuccessfulFullAccessMessage;

        public string FailureMessage => DpaUnlockStringResources.FailureMessage;

        public string UnlockOptionsCardHeaderImagePath => DpaUnlockStringResources.UnlockOptionsCardHeaderImagePath;

        public string ProcessingIdvHeader => DpaUnlockStringResources.ProcessingIdvHeader;

        public string ProcessingIdvConfirmationMessage => DpaUnlockStringResources.ProcessingIdvConfirmationMessage;

        public string IdvTwoStepVerificationNotificationMessage => DpaUnlockStringResources.IdvTwoStepVerificationNotificationMessage;

        public string SetUpTwoStepVerification => DpaUnlockStringResources.SetUpTwoStepVerification;

        /// <summary>
        /// As with every member here, there is no fallback: whatever the static member returns,
        /// including null or an empty string, reaches the caller unchanged.
        /// </summary>
        public string ReturnToDashboard => DpaUnlockStringResources.ReturnToDashboard;
    }
}
