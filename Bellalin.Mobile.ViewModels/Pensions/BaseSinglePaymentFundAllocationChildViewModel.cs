/*
 * Builds the shared screen elements for one step of a single-payment fund allocation flow: a step
 * counter, a dismissible call-us notification, and Next and Need help footer buttons. Subclasses
 * supply the step numbers, phone number, event handling and their own fund allocation content,
 * then call SetUp once to populate everything in a fixed order. The call-us link and
 * OnCallUsTapped both report an event tag to the subclass before dialling the phone number through
 * the confirmation dialer on the main thread. All element properties have private setters and
 * raise change notifications only when the value changes.
 */
using System;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Support.ConfirmationDialer;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public abstract class BaseSinglePaymentFundAllocationChildViewModel : BaseChildViewModel
    {
        private readonly IMainThreadComponent _mainThreadComponent;
        private readonly IConfirmationDialer _confirmationDialer;
        private readonly ISinglePaymentInAppCommonResources _commonResources;

        /// <summary>
        /// Null until SetUp runs SetUpHeader, as are the other element view models below.
        /// </summary>
        private ElementStepCounterViewModel _progressIndicatorViewModel;
        public ElementStepCounterViewModel ProgressIndicatorViewModel
        {
            get => _progressIndicatorViewModel;
            private set => this.SetPropertyIfChanged(ref _progressIndicatorViewModel, value);
        }

        /// <summary>
        /// Read only when SetUpHeader runs, so subclasses must have valid values by the time they
        /// call SetUp.
        /// </summary>
        protected abstract int NoOfSteps { get; }
        protected abstract int CurrentStep { get; }

        private ElementContextualNotificationViewModel _changeInvestmentApproachViewModel;
        public ElementContextualNotificationViewModel ChangeInvestmentApproachViewModel
        {
            get => _changeInvestmentApproachViewModel;
            private set => this.SetPropertyIfChanged(ref _changeInvestmentApproachViewModel, value);
        }

        private ElementActionViewModel _continueViewModel;
        public ElementActionViewModel ContinueViewModel
        {
            get => _continueViewModel;
            private set => this.SetPropertyIfChanged(ref _continueViewModel, value);
        }

        private ElementActionViewModel _needHelpViewModel;
        public ElementActionViewModel NeedHelpViewModel
        {
            get => _needHelpViewModel;
            private set => this.SetPropertyIfChanged(ref _needHelpViewModel, value);
        }

        protected BaseSinglePaymentFundAllocationChildViewModel(IMainThreadComponent mainThreadComponent,
            IConfirmationDialer confirmationDialer, ISinglePaymentInAppCommonResources commonResources)
        {
            _mainThreadComponent = mainThreadComponent;
            _confirmationDialer = confirmationDialer;
            _commonResources = commonResources;
        }

        /// <summary>
        /// Order matters: the header and call-us notification exist before the subclass's
        /// SetUpFundAllocations runs, and the footer is built last.
        /// </summary>
        protected void SetUp(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needHelpCommand,
            string callUsInfoText)
        {
            SetUpHeader();
            SetUpCallUsButton(callUsInfoText);
            SetUpFundAllocations();
            SetUpFooter(continueCommand, needHelpCommand);
        }

        /// <summary>
        /// The tag is handed to the subclass before dialling is queued, so the event is handled
        /// even if dialling fails.
        /// </summary>
        protected void OnCallUsTapped(
            SinglePaymentFundAllocationEventType tag = SinglePaymentFundAllocationEventType.InvestmentApproachCallUsTapped)
        {
            HandleActionTag(tag);
            // PhoneNumber is read inside the lambda, so its value is taken when the main thread
            // runs the call, not when the tap occurs.
            _mainThreadComponent.RunOnMainThread(() => _confirmationDialer.Dial
                (new ConfirmationDialerCallModel {PhoneNumber = PhoneNumber})
            );
        }

        protected abstract void HandleActionTag(SinglePaymentFundAllocationEventType tag);

        /// <summary>
        /// Overrides can replace or extend the step counter.
        /// </summary>
        protected virtual void SetUpHeader()
        {
            ProgressIndicatorViewModel = new ElementStepCounterViewModel(
                NoOfSteps,
                CurrentStep);
        }

        /// <summary>
        /// Next uses the primary style and Need help uses the link style; both pass the caller's
        /// commands through unchanged.
        /// </summary>
        private void SetUpFooter(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needHelpCommand)
        {
            ContinueViewModel = new ElementActionViewModel(continueCommand,
                Presentation.Details.ViewModels.CallToActionStyleType.Primary,
                CommonStrings.Next);

            NeedHelpViewModel = new ElementActionViewModel(needHelpCommand,
                Presentation.Details.ViewModels.CallToActionStyleType.Link,
                _commonResources.ButtonNeedHelp);
        }

        private void SetUpCallUsButton(string callUsInfoText)
        {
            // The link text is the shared change-allocation string with its first letter
            // capitalised, and the notification can be dismissed by the user.
            ChangeInvestmentApproachViewModel = new ElementContextualNotificationViewModel(
                ContextualStatus.Helpful, callUsInfoText,
                new Tuple<string, IAsyncCommand>(
                    SinglePaymentFundAllocationStrings.ChangeFundAllocationInfoLink.CapitalizeFirstLetter(),
                    new NonMvvmCrossAsyncCommand(() =>
                    {
                        // Uses the default InvestmentApproachCallUsTapped tag; the command
                        // finishes synchronously because dialling is only queued onto the main
                        // thread.
                        OnCallUsTapped();
                        return Task.CompletedTask;
                    })),
                isDismissible: true);
        }

        protected abstract string PhoneNumber { get; }
        protected abstract void SetUpFundAllocations();
    }
}
