/*
 * Runs the second step of registering a phone number: checking the code that was sent. Most of the
 * shared pieces, such as the headings, the code input, the request-new-code text, the buttons and
 * the countdown, come from an IMfaVerifyOperation set up with the same context. The step counter,
 * the body text and a "number plus change link" line are added here. CreateElementSections stores
 * the context, sets up the helpers, builds two sections and then starts the countdown.
 * SubmitAction checks the code's format locally, then calls the behavior with the context's phone
 * number and sends the outcome to a command, inline error text or an alert.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Authentication.Verification;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Models.Results.Errors;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class MfaActivationVerifyOperation : BaseViewModelOperation, IElementSectionViewModelOperation<MfaActivationVerifyOperationModel>
    {
        private const string ButtonSubmitIdentifier = "ButtonSubmit";
        /// <summary>
        /// Assigned in CreateElementSections. CreateChangePhoneNumberButton and SubmitAction read
        /// it, so that call must come first.
        /// </summary>
        private MfaActivationVerifyOperationModel _context;

        private readonly IMfaVerifyOperation _mfaVerifyOperation;
        private readonly IMfaBehavior _mfaBehavior;
        private readonly IMfaResources _resources;
        private readonly IMfaAlerts _mfaAlerts;

        public MfaActivationVerifyOperation(
            IMfaVerifyOperation mfaVerifyOperation,
            IMfaBehavior mfaBehavior,
            IMfaResources resources,
            IMfaAlerts mfaAlerts)
        {
            _mfaVerifyOperation = mfaVerifyOperation;
            _mfaBehavior = mfaBehavior;
            _resources = resources;
            _mfaAlerts = mfaAlerts;
        }

        public IList<ElementSectionViewModel> CreateElementSections(MfaActivationVerifyOperationModel context)
        {
            _context = context;

            // Setup runs before any of the helper's Create methods, and before VerificationInput
            // and RequestNewCodeBody are read while building the list.
            _mfaVerifyOperation.Setup(_context, true);

            _mfaAlerts.Setup(_context.SimplePopupPresenter);

            var elementSectionViewModels = new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    SectionKey = 0,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            Elements = new List<ElementViewModel>
                            {
                                CreateStepCounter(),
                                _mfaVerifyOperation.CreateEnterVerificationCodeHeader(),
                                CreateEnterVerificationCodeBody(),
                                CreateChangePhoneNumberButton(),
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
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            Elements = new List<ElementViewModel>
                            {
                                _mfaVerifyOperation.CreatePrimaryButton(new NonMvvmCrossAsyncCommand<string>(SubmitAction), _resources.Submit, ButtonSubmitIdentifier),
                                _mfaVerifyOperation.CreateNeedHelpButton(),
                            }
                        }
                    }
                }
            };

            // The countdown starts only after every element exists, including the request-new-code
            // element the helper returned.
            _mfaVerifyOperation.StartCountdown();

            return elementSectionViewModels;
        }

        private static ElementStepCounterViewModel CreateStepCounter()
        {
            // Matches the earlier start step, which shows step 1 of the same two.
            return new ElementStepCounterViewModel(
                numberOfSteps: 2,
                currentStep: 2,
                showTrailingDivider: true);
        }

        private ElementTextViewModel CreateEnterVerificationCodeBody()
        {
            return new ElementTextViewModel(
                _resources.EnterVerificationCodeBody,
                ElementTextStyle.Body,
                new ElementMargins(3, 3, 3, 0));
        }

        private ElementLinksViewModel CreateChangePhoneNumberButton()
        {
            var links = CreateChangeCommand();
            // Joins the phone number and the change label with two spaces. The same label is the
            // key of the single link, so that part of the text runs ChangeCommand.
            var text = $"{_context.PhoneNumber}  {_resources.Change}";

            return new ElementLinksViewModel(
                links,
                text)
            {
                ShouldUnderlinePhoneNumbers = false
            };
        }

        private List<KeyValuePair<string, IAsyncCommand>> CreateChangeCommand() => new List<KeyValuePair<string, IAsyncCommand>>
        {
            new KeyValuePair<string, IAsyncCommand>(_resources.Change, _context.ChangeCommand)
        };

        private async Task SubmitAction(string args)
        {
            // This call is awaited before validation, so it runs on every press, including one
            // rejected for its format.
            await _context.SubmitCallbackAction(false);

            // The code must be exactly six characters that char.IsDigit accepts. For example,
            // "12345a" or "12345" sets the error and returns with no request, while "123456" goes
            // on.
            if (_mfaVerifyOperation.VerificationCode.IsNullOrEmpty()
                || _mfaVerifyOperation.VerificationCode.Length != 6
                || !_mfaVerifyOperation.VerificationCode.All(char.IsDigit))
            {
                _mfaVerifyOperation.VerificationInput.ErrorText = _resources.InvalidMfaCodeFormat;
                return;
            }

            _context.SimplePopupPresenter.ShowProgress(_resources.UpdateSecuritySettingsMessage);

            var mfaActivationResult = await _mfaBehavior.ActivateWithPhoneNumber(_context.PhoneNumber, _mfaVerifyOperation.VerificationCode);

            // The progress popup closes before any command, inline error or alert follows.
            await _context.SimplePopupPresenter.DismissProgressAsync();

            // A null ResultData gives a null status and lands in default, where the error type
            // chooses the alert.
            switch (mfaActivationResult.ResultData?.Status)
            {
                case MfaActivationStatus.Success:
                    await _context.SubmitSuccessCommand.ExecuteAsync();
                    break;

                // Unlike the start step, a too-soon result here runs SubmitErrorCommand rather
                // than showing an alert.
                case MfaActivationStatus.TooSoonSinceLastRequest:
                    await _context.SubmitErrorCommand.ExecuteAsync();
                    break;

                case MfaActivationStatus.VerificationFailure:
                    // A rejected code is reported inline on the code input, where the user can
                    // correct it and submit again.
                    _mfaVerifyOperation.VerificationInput.ErrorText = _resources.MfaCodeIncorrectOrExpired;
                    break;

                default:

                    if (mfaActivationResult.Error is ConnectionError)
                    {
                        _mfaAlerts.NeedInternetConnectivityAlert();
                    }
                    else
                    {
                        // The retry message here comes from the RequestAndSubmitCode resource
                        // rather than the TryAgainMessage used in the start step.
                        _mfaAlerts.ServerErrorAlert(_resources.TechnicalIssue, _resources.RequestAndSubmitCode);
                    }

                    break;
            }
        }
    }
}
