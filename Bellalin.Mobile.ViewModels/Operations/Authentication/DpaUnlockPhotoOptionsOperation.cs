/*
 * Builds a document-choice screen with a heading and two large actions, driving licence and
 * passport, and runs photo verification for the chosen type. CreateElementSections stores the
 * model, and the action handlers later read its callbacks, policy number and MFA-promotion flag. A
 * tap reports the chosen type, then either starts verification or yields NoNetwork when offline.
 * It may then check the MFA preference and finally reports the result to DpaUnlockCompleteAction.
 * The operation passes itself to the verification behaviour as the progress receiver, and
 * ProgressUpdate forwards each status to the model's update callback.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Components.Connectivity;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Behaviors.Authentication.Verification;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Services.Authentication.Verification.Models;
using Bellalin.Mobile.ViewModels.Resources.Authentication;
using MvvmCross;
using static Bellalin.Mobile.Presentation.Elements.ElementMargin;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class DpaUnlockPhotoOptionsOperation : BaseViewModelOperation, IElementSectionViewModelOperation<DpaUnlockPhotoOptionsOperationModel>,
        IStartPhotoVerificationProgress
    {
        /// <summary>
        /// Assigned in CreateElementSections; until then it is null, which ProgressUpdate tolerates
        /// and the tap handlers never meet because their buttons are created in that same call.
        /// </summary>
        private DpaUnlockPhotoOptionsOperationModel _operationModel;
        private readonly IConnectionChecker _connectionChecker;
        private readonly IPhotoVerificationBehavior _photoVerificationBehavior;
        private readonly IMfaBehavior _mfaBehavior;
        private readonly IDpaUnlockResources _resources;

        public DpaUnlockPhotoOptionsOperation(IConnectionChecker connectionChecker, IPhotoVerificationBehavior photoVerificationBehavior,
            IMfaBehavior mfaBehavior, IDpaUnlockResources resources)
        {
            _connectionChecker = connectionChecker;
            _photoVerificationBehavior = photoVerificationBehavior;
            _mfaBehavior = mfaBehavior;
            _resources = resources;
        }

        public IList<ElementSectionViewModel> CreateElementSections(DpaUnlockPhotoOptionsOperationModel operationModel)
        {
            _operationModel = operationModel;

            return new List<ElementSectionViewModel>()
            {
                new ElementSectionViewModel
                {
                    SectionKey = 0,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            // Both large actions share Size2 side margins and bold text, and
                            // differ only in resources and handler.
                            Elements = new List<ElementViewModel>
                            {
                                new ElementTextViewModel(_resources.ChooseAnId,
                                    elementMargins: new ElementMargins(left: Size2, top: Size3,right:Size2),
                                    style:ElementTextStyle.TextM),
                                new ElementLargeActionViewModel(
                                    _resources.DrivingLicense,
                                    _resources.DrivingLicenseText,
                                    new ImageData(ImageSource.Resource, _resources.UnlockWithDriversLicenseIcon),
                                    command: new NonMvvmCrossAsyncCommand(UnlockWithDrivingLicense),
                                    elementMargins: new ElementMargins(left: Size2, top: Size1, right:Size2),
                                    isTextStyleBold: true),
                                new ElementLargeActionViewModel(
                                    _resources.Passport,
                                    _resources.PassportText,
                                    new ImageData(ImageSource.Resource, _resources.UnlockWithPassportIcon),
                                    command: new NonMvvmCrossAsyncCommand(UnlockWithPassport),
                                    elementMargins: new ElementMargins(left: Size2, top: Size1, right:Size2),
                                    isTextStyleBold: true)
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Skips silently when no model has been set yet or the model has no DpaUnlockUpdateAction;
        /// otherwise it awaits that callback with the status.
        /// </summary>
        public async Task ProgressUpdate(StartPhotoVerificationStatus status)
        {
            if (_operationModel?.DpaUnlockUpdateAction != null)
            {
                await _operationModel.DpaUnlockUpdateAction(status);
            }
        }

        /// <summary>
        /// Both document handlers funnel into UnlockWithType, so any change to the flow belongs
        /// there.
        /// </summary>
        private async Task UnlockWithDrivingLicense()
        {
            await UnlockWithType(PhotoVerificationDocumentType.DriversLicense);
        }

        private async Task UnlockWithPassport()
        {
            await UnlockWithType(PhotoVerificationDocumentType.Passport);
        }


        /// <summary>
        /// Order matters: the selection callback fires first, then verification, then the MFA
        /// check, then completion. The MFA preference is queried only after a successful upload.
        /// </summary>
        private async Task UnlockWithType(PhotoVerificationDocumentType type)
        {
            // Runs even when offline, so the chosen type is reported before the network check.
            _operationModel.PhotoVerificationDocumentTypeSelectedAction?.Invoke(type);

            // When offline the behaviour is never called and the result is NoNetwork; otherwise
            // this operation is passed as the progress argument along with the policy number and
            // type.
            var result = _connectionChecker.IsConnected
                ? await _photoVerificationBehavior.StartPhotoVerification(this, _operationModel.PolicyNumber, type)
                : PhotoUploadStatus.NoNetwork;
            
            // With no completion callback, the MFA lookup is skipped as well, since its only use
            // is as an argument to that callback.
            if (_operationModel.DpaUnlockCompleteAction != null)
            {
                var showMfaActivationPromptOnSuccess = false;
                // Example: promotion enabled, result Success, preference Off gives true. With
                // result NoNetwork, or promotion disabled, no lookup happens and the flag stays
                // false.
                if (_operationModel.PhotoVerificationMfaPromotionEnabled && result == PhotoUploadStatus.Success)
                {
                    var getMfaPreferenceResult = await _mfaBehavior.GetMfaPreference();
                    // Null ResultData leaves the flag false, so a failed preference lookup never
                    // triggers the prompt.
                    if (getMfaPreferenceResult.ResultData != null)
                    {
                        // The prompt flag is true only when the preference is Off.
                        showMfaActivationPromptOnSuccess = getMfaPreferenceResult.ResultData.Preference == MfaPreference.Off;
                    }
                }

                // Receives the upload status together with whether to prompt for MFA activation.
                await _operationModel.DpaUnlockCompleteAction(result, showMfaActivationPromptOnSuccess);
            }
        }
    }
}
