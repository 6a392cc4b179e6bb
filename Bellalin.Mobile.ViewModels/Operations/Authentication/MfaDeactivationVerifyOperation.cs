/*
 * Builds the code-entry screen used to confirm MFA deactivation and handles its Submit button.
 * Layout, input, countdown and help come from the shared verify operation, which is configured
 * with this context. Creating the sections also wires the alerts to the context's presenter and
 * starts the countdown. Submit first invokes the context's submit callback, then checks that the
 * entered code is six digits. Only then does it ask the behavior to deactivate, mapping each
 * result status to a success or error command, an inline input error, or an alert.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Authentication.Verification;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Results.Errors;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class MfaDeactivationVerifyOperation : BaseViewModelOperation, IElementSectionViewModelOperation<MfaDeactivationVerifyOperationModel>
    {
        const string ButtonSubmitIdentifier = "ButtonSubmit";

        /// <summary>
        /// Set in CreateElementSections. SubmitAction depends on it and on the shared operation
        /// having been set up with it.
        /// </summary>
        MfaDeactivationVerifyOperationModel _operationModel;

        readonly IMfaVerifyOperation _mfaVerifyOperation;
        readonly IMfaResources _resources;
        readonly IMfaBehavior _mfaBehavior;
        readonly IMfaAlerts _mfaAlerts;

        public MfaDeactivationVerifyOperation(IMfaVerifyOperation mfaVerifyOperation, IMfaBehavior mfaBehavior, IMfaResources resources, IMfaAlerts mfaAlerts)
        {
            _mfaVerifyOperation = mfaVerifyOperation;
            _resources = resources;
            _mfaBehavior = mfaBehavior;
            _mfaAlerts = mfaAlerts;
        }

        public IList<ElementSectionViewModel> CreateElementSections(MfaDeactivationVerifyOperationModel context)
        {
            _operationModel = context;
            _mfaVerifyOperation.Setup(_operationModel, false);
            _mfaAlerts.Setup(_operationModel.SimplePopupPresenter);

            var firstSection = new ElementSectionViewModel
            {
                SectionKey = 0,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        // VerificationInput and RequestNewCodeBody are properties of the shared
                        // operation, not freshly created elements. SubmitAction later writes
                        // ErrorText onto that same input instance, which the screen is showing.
                        Elements = new List<ElementViewModel>
                        {
                            _mfaVerifyOperation.CreateEnterVerificationCodeHeader(), // 0
                            _mfaVerifyOperation.CreateEnterVerificationCodeBody(_operationModel.PhoneNumber), // 1
                            _mfaVerifyOperation.CreateVerificationCodeSubHeader(), // 2
                            _mfaVerifyOperation.VerificationInput, // 3
                            _mfaVerifyOperation.CreateDidntReceiveACodeBody(), // 4
                            _mfaVerifyOperation.RequestNewCodeBody // 5
                        }
                    }
                }
            };

            var secondSection = new ElementSectionViewModel
            {
                SectionKey = 1,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        Elements = new List<ElementViewModel>
                        {
                            _mfaVerifyOperation.CreatePrimaryButton(new NonMvvmCrossAsyncCommand<string>(SubmitAction), _resources.Submit, ButtonSubmitIdentifier),
                            _mfaVerifyOperation.CreateNeedHelpButton()
                        }
                    }
                }
            };
            var elementSection = new List<ElementSectionViewModel>
            {
                firstSection,
                secondSection
            };

            // The countdown starts only after the elements it drives have been created and placed
            // in the sections.
            _mfaVerifyOperation.StartCountdown();

            return elementSection;
        }

        private async Task SubmitAction(string args)
        {
            // The callback runs with false before the code is checked, so it fires even for a
            // malformed code.
            await _operationModel.SubmitCallbackAction.Invoke(false);

            // Format check done before any request. For example, "123456" passes, while "12345"
            // fails on length and "12a456" fails on digits. Either failure goes to the else branch
            // with no network call.
            if (!_mfaVerifyOperation.VerificationCode.IsNullOrEmpty() &&
                _mfaVerifyOperation.VerificationCode.Length == 6 &&
                _mfaVerifyOperation.VerificationCode.All(char.IsDigit))
            {
                _operationModel.SimplePopupPresenter.ShowProgress(_resources.UpdateSecuritySettingsMessage);

                // The progress popup stays up for the whole deactivation request and is dismissed
                // before the result is handled.
                var mfaVerification = await _mfaBehavior.Deactivate(_mfaVerifyOperation.VerificationCode);

                await _operationModel.SimplePopupPresenter.DismissProgressAsync();

                // A null ResultData gives a null status, which is handled by the default branch.
                switch (mfaVerification.ResultData?.Status)
                {
                    case MfaActivationStatus.Success:

                        await _operationModel.SubmitSuccessCommand.ExecuteAsync(null);
                        break;

                    case MfaActivationStatus.Failed:

                        // Failed is treated as a final outcome and handed to the context's error
                        // command, unlike IncorrectCode, which keeps the user on the screen.
                        await _operationModel.SubmitErrorCommand.ExecuteAsync(null);
                        break;

                    case MfaActivationStatus.IncorrectCode:

                        // Shown inline on the input so the user can correct the code and submit
                        // again.
                        _mfaVerifyOperation.VerificationInput.ErrorText = _resources.MfaCodeIncorrectOrExpired;
                        break;
                    default:

                        // A ConnectionError gets the connectivity alert. Anything else gets a
                        // server alert that asks the user to request and submit a new code.
                        if (mfaVerification.Error is ConnectionError)
                        {
                            _mfaAlerts.NeedInternetConnectivityAlert();
                        }
                        else
                        {
                            _mfaAlerts.ServerErrorAlert(_resources.TechnicalIssue, _resources.RequestAndSubmitCode);
                        }

                        break;
                }
            }
            else
            {
                _mfaVerifyOperation.VerificationInput.ErrorText = _resources.InvalidMfaCodeFormat;
            }
        }
    }
}
