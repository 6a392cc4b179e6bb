/*
 * Builds the password-reset screen where the user enters a six-digit verification code, and
 * handles the Continue button. CreateElementSections stores the model and passes it to the shared
 * verify operation and the alerts helper. It then builds two sections from that operation's
 * elements, starts the resend countdown, and raises an alert for any problem already recorded from
 * generating the code. ContinueAction checks the code's format on the device, then sends the code
 * with the activation code under a progress popup. It turns the outcome into the success command,
 * an inline error or an alert. CreateElementSections must run before Continue can be pressed,
 * because it sets the model that ContinueAction reads.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Authentication.Verification;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Models.Results.Errors;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class MfaPasswordResetVerifyOperation : BaseViewModelOperation, IElementSectionViewModelOperation<MfaPasswordResetVerifyOperationModel>
    {   
        private const string ButtonContinueIdentifier = "ButtonContinue";

        /// <summary>
        /// Assigned only in CreateElementSections; ContinueAction and
        /// DisplayMfaFactorGenerationStatus both dereference it, so they depend on that call having
        /// happened first.
        /// </summary>
        private MfaPasswordResetVerifyOperationModel _operationModel;

        private readonly IMfaVerifyOperation _mfaVerifyOperation;
        private readonly IMfaResources _resources;
        private readonly IMfaBehavior _mfaBehavior;
        private readonly IMfaAlerts _mfaAlerts;

        public MfaPasswordResetVerifyOperation(IMfaVerifyOperation mfaVerifyOperation, IMfaResources resources,
            IMfaBehavior mfaBehavior, IMfaAlerts mfaAlerts)
        {
            _mfaVerifyOperation = mfaVerifyOperation;
            _resources = resources;
            _mfaBehavior = mfaBehavior;
            _mfaAlerts = mfaAlerts;
        }

        public System.Collections.Generic.IList<ElementSectionViewModel> CreateElementSections(MfaPasswordResetVerifyOperationModel context)
        {
            _operationModel = context;
            // Configured before the element list is built, since every element in the first
            // section and the primary button come from this operation.
            _mfaVerifyOperation.Setup(_operationModel, false);
            // Every alert on this screen goes through the model's popup presenter, both the
            // generation-status alert below and the alerts raised from ContinueAction.
            _mfaAlerts.Setup(_operationModel.SimplePopupPresenter);

            var elementCollection = new System.Collections.Generic.List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    // Section 0 holds the code-entry content and the resend link; section 1 holds
                    // the action buttons.
                    SectionKey = 0,
                    ElementCollections = new System.Collections.Generic.List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            Elements = new System.Collections.Generic.List<ElementViewModel>
                            {
                                _mfaVerifyOperation.CreateEnterVerificationCodeHeader(),
                                _mfaVerifyOperation.CreateEnterVerificationCodeBody(_operationModel.PhoneNumber),
                                _mfaVerifyOperation.CreateVerificationCodeSubHeader(),
                                _mfaVerifyOperation.VerificationInput,
                                _mfaVerifyOperation.CreateDidntReceiveACodeBody(),
                                _mfaVerifyOperation.RequestNewCodeBody
                            }
                        }
                    }
                },
                new ElementSectionViewModel
                {
                    SectionKey = 1,
                    ElementCollections = new System.Collections.Generic.List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            // The command wraps ContinueAction, which ignores the string argument
                            // it receives.
                            Elements = new System.Collections.Generic.List<ElementViewModel>
                            {
                                _mfaVerifyOperation.CreatePrimaryButton(
                                    new NonMvvmCrossAsyncCommand<string>(ContinueAction), _resources.Continue,
                                    ButtonContinueIdentifier),
                                _mfaVerifyOperation.CreateNeedHelpButton()
                            }
                        }
                    }
                }
            };

            // The countdown starts only once the elements exist; the generation status is checked
            // last, so any alert appears over a screen that has already been built.
            _mfaVerifyOperation.StartCountdown();
            DisplayMfaFactorGenerationStatus();
            return elementCollection;
        }

        private async Task ContinueAction(string args)
        {
            // Passes false, where the login flow passes its trusted-device checkbox state; this
            // call runs before validation, so it happens even for a malformed code.
            await _operationModel.SubmitCallbackAction(false);

            // The code must be exactly six digits: "12345" fails on length and "12a456" fails the
            // digit check. In either case no request is sent and the input shows a format error.
            if (_mfaVerifyOperation.VerificationCode.IsNullOrEmpty() ||
                _mfaVerifyOperation.VerificationCode.Length != 6 ||
                !_mfaVerifyOperation.VerificationCode.All(char.IsDigit))
            {
                _mfaVerifyOperation.VerificationInput.ErrorText = _resources.InvalidMfaCodeFormat;
                return;
            }
                        
            await _operationModel.SimplePopupPresenter.ShowProgressAsync(string.Empty);
            var mfaVerification =
                await _mfaBehavior.VerifyWithActivationCode(_operationModel.ActivationCode,
                    _mfaVerifyOperation.VerificationCode);
            await _operationModel.SimplePopupPresenter.DismissProgressAsync();

            // A null ResultData yields a null status and drops to the default branch, as does any
            // status other than the two listed.
            switch (mfaVerification.ResultData?.Status)
            {
                case MfaFactorVerificationStatus.CodeVerified:
                    await _operationModel.SubmitSuccessCommand.ExecuteAsync();
                    break;
                case MfaFactorVerificationStatus.CodeVerificationFailed:
                    _mfaVerifyOperation.VerificationInput.ErrorText = _resources.MfaCodeIncorrectOrExpired;
                    break;
                default:
                    // If the result is not a Result, or its error is anything other than a
                    // ConnectionError, the generic technical-issue alert is shown, asking the user
                    // to request and submit a new code.
                    if ((mfaVerification as Result)?.Error is ConnectionError)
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

        /// <summary>
        /// The checks run in order, so at most one alert is shown: an unexpired quiet window takes
        /// precedence over any error, and when nothing matches no alert appears.
        /// </summary>
        private void DisplayMfaFactorGenerationStatus()
        {
            if (_operationModel.Status == MfaFactorGenerationStatus.QuietWindowHasNotPassed)
            {
                _mfaAlerts.TooSoonSinceLastRequestAlert(_operationModel.QuietWindowRemaining, _resources.WaitAndRequestCodeMessage);
            }
            else if (_operationModel.Error == ErrorType.ConnectionError)
            {
                _mfaAlerts.NeedInternetConnectivityAlert();
            }
            else if (_operationModel.Error == ErrorType.ExpiredTokenError)
            {
                _mfaAlerts.ExpiredTokenErrorAlert(_operationModel.AccessTokenExpiredCommand);
            }
            else if (_operationModel.Error == ErrorType.ServerError ||
                     _operationModel.Error == ErrorType.ValidationError ||
                     _operationModel.Status == MfaFactorGenerationStatus.GeneratedWithErrors)
            {
                // GeneratedWithErrors reaches this alert even when Error holds none of the types
                // checked above.
                _mfaAlerts.ServerErrorAlert(_resources.TechnicalIssue, _resources.RequestNewCodeMessage);
            }
        }
    }

    /// <summary>
    /// ActivationCode is sent together with the entered code. Status and Error describe the earlier
    /// code-generation request and are read once, when the sections are created.
    /// AccessTokenExpiredCommand is handed to the expired-token alert.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class MfaPasswordResetVerifyOperationModel : MfaVerifyOperationModel
    {
        public string ActivationCode { get; set; }
        public MfaFactorGenerationStatus Status { get; set; }
        public ErrorType Error { get; set; }
        public IAsyncCommand AccessTokenExpiredCommand { get; set; }
    }
}
