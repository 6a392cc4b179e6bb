/*
 * Builds the login screen where the user enters a six-digit verification code and may choose to
 * trust the device, and handles the Submit button. CreateElementSections stores the model and
 * configures the shared verify operation. It subscribes to login-stage events when the model
 * supplies a callback, and builds two sections. While doing so it creates the checkbox and keeps
 * it in a field, then starts the resend countdown. SubmitAction checks the code's format, logs in
 * with the code and the checkbox state, and reports the result only through the model's callbacks.
 * There is no progress popup and no alert.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Authentication;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Login;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;
using Bellalin.Mobile.Services.Authentication.Models;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class MfaVerifyLoginOperation : BaseViewModelOperation, IElementSectionViewModelOperation<MfaVerifyLoginOperationModel>
    {
        private const string ButtonSubmitIdentifier = "ButtonSubmit";

        private MfaVerifyLoginOperationModel _operationModel;
        /// <summary>
        /// Assigned while the element list is being built; SubmitAction reads its state, so it
        /// relies on CreateElementSections having run first.
        /// </summary>
        private ElementCheckBoxViewModel _trustedDeviceCheckBox;
        private readonly IMfaVerifyOperation _mfaVerifyOperation;
        private readonly IMfaResources _resources;
        private readonly IOAuthAccountBehavior _oAuthAccountBehavior;

        public MfaVerifyLoginOperation(IMfaVerifyOperation mfaVerifyOperation, IMfaResources resources,
            IOAuthAccountBehavior oAuthAccountBehavior)
        {
            _mfaVerifyOperation = mfaVerifyOperation;
            _resources = resources;
            _oAuthAccountBehavior = oAuthAccountBehavior;
        }

        public System.Collections.Generic.IList<ElementSectionViewModel> CreateElementSections(MfaVerifyLoginOperationModel context)
        {
            _operationModel = context;
            _mfaVerifyOperation.Setup(_operationModel, false);
            ConnectEventsToCallbacks();

            var elementCollection = new System.Collections.Generic.List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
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
                                CreateTrustedDeviceCheckBox(),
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
                            Elements = new System.Collections.Generic.List<ElementViewModel>
                            {
                                _mfaVerifyOperation.CreatePrimaryButton(
                                    new NonMvvmCrossAsyncCommand<string>(SubmitAction), _resources.Submit,
                                    ButtonSubmitIdentifier),
                                _mfaVerifyOperation.CreateNeedHelpButton()
                            }
                        }
                    }
                }
            };

            _mfaVerifyOperation.StartCountdown();
            return elementCollection;
        }

        /// <summary>
        /// Subscribes only when the model supplies a stage callback; each
        /// LoginProcessStageChangedEvent then forwards its Stage to that callback.
        /// </summary>
        private void ConnectEventsToCallbacks()
        {
            if (_operationModel.OnLoginProcessStageChanged != null)
            {
                SubscribeToEvent<LoginProcessStageChangedEvent>(async (evt) =>
                {
                    await _operationModel.OnLoginProcessStageChanged(evt.Stage);
                });
            }
        }

        private async Task SubmitAction(string args)
        {
            // The model receives the checkbox state before the code is checked, so it is notified
            // even when validation then rejects the code.
            await _operationModel.SubmitCallbackAction(_trustedDeviceCheckBox.CheckBoxState);

            // Same six-digit rule as the password-reset flow: "123456" passes, while "12 456"
            // fails the digit check and shows a format error without calling the login.
            if (_mfaVerifyOperation.VerificationCode.IsNullOrEmpty() ||
                _mfaVerifyOperation.VerificationCode.Length != 6 ||
                !_mfaVerifyOperation.VerificationCode.All(char.IsDigit))
            {
                _mfaVerifyOperation.VerificationInput.ErrorText = _resources.InvalidMfaCodeFormat;
                return;
            }

            // The checkbox state travels with the code, and DidTrustDeviceFail tells the success
            // callback whether trusting the device did not succeed.
            var result = await _oAuthAccountBehavior.UserLoginWithMfaCode(_mfaVerifyOperation.VerificationCode, _trustedDeviceCheckBox.CheckBoxState);
            // Any status other than UserLoginSuccess is handled as a failure.
            if (result.Status == AuthenticationStatus.UserLoginSuccess)
            {
                if (_operationModel.OnLoginSuccess != null)
                {
                    await _operationModel.OnLoginSuccess(result.DidTrustDeviceFail);
                }
            }
            else
            {
                // With no OnLoginFailed callback, a failed login changes nothing on screen, not
                // even the incorrect-code message.
                if (_operationModel.OnLoginFailed != null)
                {
                    // Only an incorrect code gets an inline message; every failure, including this
                    // one, is still passed to the callback with its error and authentication
                    // method.
                    if (result.Status == AuthenticationStatus.UserEnteredIncorrectMfaCode)
                    {
                        _mfaVerifyOperation.VerificationInput.ErrorText = _resources.MfaCodeIncorrectOrExpired;
                    }
                    await _operationModel.OnLoginFailed(result.LoginProcessError, result.AuthenticationMethod);
                }
            }
        }

        /// <summary>
        /// The label is a links view built with an empty link list, carrying the trusted-device
        /// message with all its margins set to none. Each call replaces the stored field with a new
        /// checkbox.
        /// </summary>
        private ElementCheckBoxViewModel CreateTrustedDeviceCheckBox()
        {
            _trustedDeviceCheckBox = new ElementCheckBoxViewModel(
                new ElementLinksViewModel(new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, IAsyncCommand>>(),
                    _resources.TrustedDeviceCheckBoxMessage,
                    false,
                    new ElementMargins(ElementMargin.None, ElementMargin.None, ElementMargin.None, ElementMargin.None),
                    ElementTextStyle.BodySmall),
                elementMargins: new ElementMargins(bottom: ElementMargin.None)
            );
            return _trustedDeviceCheckBox;
        }
    }

    /// <summary>
    /// The three callbacks are optional and skipped when null; IsActivationJourney is fixed at
    /// false for this model.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class MfaVerifyLoginOperationModel : MfaVerifyOperationModel
    {
        public bool IsActivationJourney => false;
        public Func<LoginProcessStage, Task> OnLoginProcessStageChanged { get; set; }
        public Func<bool, Task> OnLoginSuccess {get; set;}
        public Func<LoginProcessError, AuthenticationMethod, Task> OnLoginFailed {get; set;}
    }
}
