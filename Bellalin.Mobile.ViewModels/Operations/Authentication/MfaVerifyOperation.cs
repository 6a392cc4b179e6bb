/*
 * Builds the element view models for a code-verification screen and drives the "request a new
 * code" link through a per-second countdown. Setup must run first: it stores the context, copies
 * its quiet-window seconds, and creates the link and the numeric input that later calls read and
 * update. StartCountdown gives the quiet window to the timer, passing the same update method for
 * both callbacks; that method decrements the seconds and pushes rebuilt link text through the
 * context's element updater. Requesting a new code asks the behavior for a fresh factor (by phone
 * number in the activation journey), shows an alert for throttling or failures, and then restarts
 * the countdown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Timer;
using Bellalin.Mobile.Behaviors.Authentication.Verification;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Models.Results.Errors;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class MfaVerifyOperation : IMfaVerifyOperation
    {
        /// <summary>
        /// Identifiers below are set as each element's DataContext.
        /// </summary>
        private const string LabelNewCodeIdentifier = "LabelNewCode";
        /// <summary>
        /// Converts quiet-window seconds to the timer's milliseconds and also serves as its
        /// one-second tick interval.
        /// </summary>
        private const int SecondToMillisecondFactor = 1000;

        private const string ButtonNeedHelpIdentifier = "ButtonNeedHelp";
        private const string InputVerificationCodeIdentifier = "InputVerificationCode";

        /// <summary>
        /// Assigned only in Setup; until then it is null, so the need-help button and the new-code
        /// request would throw NullReferenceException.
        /// </summary>
        private MfaVerifyOperationModel _context;
        /// <summary>
        /// Seconds left before a new code may be requested: seeded from the context, replaced by
        /// the server value after a generate call, and reduced by one on every timer callback.
        /// </summary>
        private int _quietWindowRemaining;
        /// <summary>
        /// Selects GenerateFactorForPhoneNumber over GenerateFactor when a new code is requested.
        /// </summary>
        private bool _isActivationJourney;

        private readonly IMfaBehavior _mfaBehavior;
        private readonly IMfaResources _resources;

        private readonly ICountdownTimer _countdownTimer;

        public ElementLinksViewModel RequestNewCodeBody { get; private set; }
        public ElementInteractiveTextInputViewModel VerificationInput { get; private set; }
        public string VerificationCode { get; private set; }

        public MfaVerifyOperation(
            IMfaBehavior mfaBehavior,
            IMfaResources resources,
            ICountdownTimer countdownTimer)
        {
            _mfaBehavior = mfaBehavior;
            _resources = resources;
            _countdownTimer = countdownTimer;
        }

        /// <summary>
        /// The link text is built from the quiet window copied here, so a context changed after
        /// Setup has no effect until Setup runs again.
        /// </summary>
        public void Setup(MfaVerifyOperationModel context, bool isActivationJourney = false)
        {
            _context = context;
            _quietWindowRemaining = _context.QuietWindowRemaining;
            _isActivationJourney = isActivationJourney;

            RequestNewCodeBody = CreateRequestANewCodeBody();
            VerificationInput = CreateVerificationInput();
        }

        public void StartCountdown()
        {
            // Example: a 90-second window starts a 90000 ms countdown ticking every 1000 ms.
            _countdownTimer.Start(_quietWindowRemaining * SecondToMillisecondFactor, UpdateRequestNewCodeElement, SecondToMillisecondFactor, UpdateRequestNewCodeElement);
        }

        // Create elements for operation
        public ElementTextViewModel CreateEnterVerificationCodeHeader()
        {
            return new ElementTextViewModel(_resources.EnterVerificationCodeHeader,
                ElementTextStyle.LinkTextBold, new ElementMargins(
                    top: ElementMargin.Large, bottom: ElementMargin.Tiny));
        }

        public ElementTextViewModel CreateEnterVerificationCodeBody(string phoneNumber)
        {
            var text = string.Empty;
            var paddedPhoneNumbers = new List<string>();
            // A null or empty number, or one of three characters or fewer, uses the unknown-number
            // text and leaves the list empty.
            if (phoneNumber.IsNotNullOrEmpty() && phoneNumber.Length > 3)
            {
                //Mask to display only the last 3 numbers with asterisk before last 3 digits
                var maskedPhoneNumber = phoneNumber.Mask(0, phoneNumber.Length - 3, '*');
                text = $"{_resources.EnterVerificationCodeMaskedBody} {maskedPhoneNumber}";
                // The masked number is also handed to the text element in this list alongside the
                // combined text.
                paddedPhoneNumbers.Add(maskedPhoneNumber);
            }
            else
            {
                text = _resources.EnterVerificationCodeUnknownNumberBody;
            }

            return new ElementTextViewModel(text, ElementTextStyle.BodyBold,
                new ElementMargins(
                    top: ElementMargin.Small, 
                    bottom: ElementMargin.Tiny),
                paddedPhoneNumbers);
        }

        public ElementTextViewModel CreateVerificationCodeSubHeader()
        {
            string verificationCodeSubHeader = _resources.VerificationCode;

            return new ElementTextViewModel(verificationCodeSubHeader,
                ElementTextStyle.BodyGrey, new ElementMargins(
                    top: ElementMargin.Large, bottom: ElementMargin.Tiny));
        }

        public ElementTextViewModel CreateDidntReceiveACodeBody()
        {
            return new ElementTextViewModel(_resources.CodeNotReceived,
                ElementTextStyle.Body, new ElementMargins(
                    top: ElementMargin.Small, bottom: ElementMargin.Tiny));
        }

        /// <summary>
        /// Command, label and data context all come from the caller; only styling and margins are
        /// fixed here.
        /// </summary>
        public ElementActionViewModel CreatePrimaryButton(
            IAsyncCommand<string> command,
            string text,
            string dataContext)
        {
            return new ElementActionViewModel(
                command,
                CallToActionStyleType.Primary,
                text,
                dataContext: dataContext,
                elementMargins: new ElementMargins(top: ElementMargin.Tiny, bottom: ElementMargin.ExtraSmall),
                textStyle: ElementTextStyle.BodyBold);
        }

        public ElementActionViewModel CreateNeedHelpButton()
        {
            // Reads NeedHelpCommand from the context, so Setup must have run.
            return new ElementActionViewModel(_context.NeedHelpCommand,
                CallToActionStyleType.Secondary, _resources.NeedHelp, elementMargins: new ElementMargins(top: ElementMargin.Tiny, bottom: ElementMargin.Tiny), textStyle: ElementTextStyle.BodyBold, dataContext: ButtonNeedHelpIdentifier);
        }

        //Create elements

        private ElementInteractiveTextInputViewModel CreateVerificationInput()
        {
            // OnVerificationInput receives each entry, and the input uses a numeric mask.
            var textInput = new ElementInteractiveTextInputViewModel(string.Empty, OnVerificationInput, true,
                null, null, null, false, new ElementMargins(top: ElementMargin.ExtraSmall, bottom: ElementMargin.Tiny),
                null, true, InputMaskType.Numeric, false)
            {
                DataContext = InputVerificationCodeIdentifier
            };

            return textInput;
        }

        private ElementLinksViewModel CreateRequestANewCodeBody()
        {
            var commands = CreateRequestANewCodeCommands();

            // Uses the minutes and seconds components of the TimeSpan, not totals. Example: 125
            // seconds gives 2 minutes and shows "2" with the plural minute word, dropping the 5
            // seconds; 45 seconds shows seconds; 0 shows the request-now text.
            TimeSpan quietWindowRemaining = TimeSpan.FromSeconds(_quietWindowRemaining);
            var text = string.Empty;
            if (quietWindowRemaining.Minutes >= 1)
            {
                text = string.Format(_resources.RequestCodeShortly, quietWindowRemaining.Minutes,
 quietWindowRemaining.Minutes == 1 ? _resources.Minute : _resources.Minutes);
            }
            else if (quietWindowRemaining.Seconds >= 1)
            {
                text = string.Format(_resources.RequestCodeShortly, quietWindowRemaining.Seconds,
 quietWindowRemaining.Seconds == 1 ? _resources.Second : _resources.Seconds);
            }
            else
            {
                text = _resources.RequestCodeNow;
            }

            // The command list pairs the request-now resource string with RequestNewCodeAction.
            var requestNewCodeLinkVm = new ElementLinksViewModel(commands, text, true, style: ElementTextStyle.SmallTextGrey, dataContext: LabelNewCodeIdentifier);

            return requestNewCodeLinkVm;
        }

        private List<KeyValuePair<string, IAsyncCommand>> CreateRequestANewCodeCommands()
        {
            return new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(_resources.RequestCodeNow,
                    new NonMvvmCrossAsyncCommand(RequestNewCodeAction))
            };
        }

        /// <summary>
        /// Runs the context callback before showing progress, and dismisses progress before any
        /// alert so the two never overlap.
        /// </summary>
        private async Task RequestNewCodeAction()
        {
            await _context.RequestNewCodeCallbackAction();

            _context.SimplePopupPresenter.ShowProgress(string.Empty);

            Result<GenerateMfaFactorResult> result;
            if (_isActivationJourney)
                result = await _mfaBehavior.GenerateFactorForPhoneNumber(_context.PhoneNumber);
            else
                result = await _mfaBehavior.GenerateFactor();

            _context.SimplePopupPresenter.DismissProgress();

            // A null ResultData reaches the default branch, where the error type chooses the
            // alert.
            switch (result.ResultData?.Status)
            {
                case MfaFactorGenerationStatus.Succeeded:
                    // Success only refreshes the window; no alert is shown.
                    _quietWindowRemaining = result.ResultData.GenerateOtpQuietWindowRemaining;
                    break;
                case MfaFactorGenerationStatus.TooSoonSinceLastCode:
                    // The window is updated before the message is built, so the alert shows the
                    // server's remaining time; with showRequestNow false, a zero window yields an
                    // empty message.
                    _quietWindowRemaining = result.ResultData.GenerateOtpQuietWindowRemaining;
                    var message = BuildRequestNewCodeText(_resources.TooSoonSinceLastCodeMessage, false);
                    var tooSoonAlert = new AlertViewModel
                    {
                        Title = _resources.RanIntoProblemTitle,
                        Message = message,
                        NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, null),
                    };
                    _context.SimplePopupPresenter.ShowAlert(tooSoonAlert);
                    break;
                default:
                    // Matched by the error's runtime type; an unmatched or null error gets the
                    // generic technical-issue alert.
                    switch (result.Error)
                    {
                        case ConnectionError connectionError:
                            var connectionAlert = new AlertViewModel
                            {
                                Message = CommonStrings.NeedInternetConnectivityMessage,
                                NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, null),
                            };
                            _context.SimplePopupPresenter.ShowAlert(connectionAlert);
                            break;
                        case AuthenticationError authenticationError:
                            // Only this alert attaches a command to OK, running the context's
                            // LoginTokenExpiredCommand when dismissed.
                            var codeExpired = new AlertViewModel
                            {
                                Message = _resources.VerificationCodeExpired,
                                NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok,
                                    _context.LoginTokenExpiredCommand),
                            };
                            _context.SimplePopupPresenter.ShowAlert(codeExpired);
                            break;
                        default:
                            var errorAlert = new AlertViewModel
                            {
                                Title = _resources.TechnicalIssue,
                                Message = _resources.TryAgainMessage,
                                NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, null),
                            };
                            _context.SimplePopupPresenter.ShowAlert(errorAlert);
                            break;
                    }
                    break;
            }

            // Runs after every branch; in error cases the window is unchanged from before the
            // request.
            StartCountdown();
        }

        private Task UpdateRequestNewCodeElement()
        {
            // Decrementing before formatting makes the first tick after a 60-second start show 59
            // seconds.
            _quietWindowRemaining--;

            RequestNewCodeBody.Text = BuildRequestNewCodeText(_resources.RequestCodeShortly, true);
            // The same RequestNewCodeBody instance is mutated and then re-sent to the updater.
            _context.ElementUpdater.UpdateElement(0, null, RequestNewCodeBody);

            return Task.CompletedTask;
        }

        private string BuildRequestNewCodeText(string message, bool showRequestNow)
        {
            var text = string.Empty;
            TimeSpan quietWindowRemaining = TimeSpan.FromSeconds(_quietWindowRemaining);
            if (quietWindowRemaining.Minutes >= 1)
            {
                text = string.Format(message, quietWindowRemaining.Minutes, quietWindowRemaining.Minutes == 1 ? _resources.Minute : _resources.Minutes);
            }
            else if (quietWindowRemaining.Seconds >= 1)
            {
                text = string.Format(message, quietWindowRemaining.Seconds, quietWindowRemaining.Seconds == 1 ? _resources.Second : _resources.Seconds);
            }
            else if (showRequestNow)
            {
                text = _resources.RequestCodeNow;
            }

            return text;
        }

        /// <summary>
        /// Keeps the latest entered code and clears any error text shown on the input.
        /// </summary>
        private void OnVerificationInput(string context, string verificationCode)
        {
            VerificationCode = verificationCode;
            VerificationInput.ErrorText = null;
        }
    }
}
