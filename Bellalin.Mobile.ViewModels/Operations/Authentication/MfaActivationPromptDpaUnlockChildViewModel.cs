/*
 * Supplies the view state for a prompt shown after a DPA unlock: three text properties read from
 * the unlock resources and three element view models, namely a set-up-two-step-verification
 * button, a success image and a return-to-dashboard text button. The element properties stay null
 * until SetUp builds them. Each button reports the user's choice only by raising OnUserEvent with
 * a MfaActivationPromptDpaUnlockEventType, leaving any navigation to whoever subscribes.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class MfaActivationPromptDpaUnlockChildViewModel : BaseChildViewModel, IMfaActivationPromptDpaUnlockChildViewModel
    {
        /// <summary>
        /// Local image name used for the success image.
        /// </summary>
        private const string MfaActivationIdvSuccessImageName = "mfa_idv_success";

        private ElementImageViewModel _mfaActivationIdvSuccessImageViewModel;
        private ElementActionViewModel _setUpTwoStepVerificationButtonViewModel;
        private ElementActionViewModel _returnToDashboardButtonViewModel;

        private readonly IDpaUnlockResources _dpaUnlockResources;
        /// <summary>
        /// Raised with SetUpTwoStepVerification or ReturnToDashboard when the matching button's
        /// command runs; with no subscriber a tap has no effect.
        /// </summary>
        public event EventHandler<MfaActivationPromptDpaUnlockEventType> OnUserEvent;

        /// <summary>
        /// The text properties read the resources on every access instead of caching the strings.
        /// </summary>
        public string ProcessingIdvHeader => _dpaUnlockResources.ProcessingIdvHeader;

        public string ProcessingIdvConfirmationMessage => _dpaUnlockResources.ProcessingIdvConfirmationMessage;

        public string IdvTwoStepVerificationNotificationMessage => _dpaUnlockResources.IdvTwoStepVerificationNotificationMessage;

        /// <summary>
        /// The element properties are assigned only inside this class, always through
        /// SetPropertyIfChanged.
        /// </summary>
        public ElementImageViewModel MfaActivationIdvSuccessImageViewModel
        {
            get => _mfaActivationIdvSuccessImageViewModel;
            private set => SetPropertyIfChanged(ref _mfaActivationIdvSuccessImageViewModel, value);
        }
        public ElementActionViewModel SetUpTwoStepVerificationButtonViewModel
        {
            get => _setUpTwoStepVerificationButtonViewModel;
            private set => SetPropertyIfChanged(ref _setUpTwoStepVerificationButtonViewModel, value);
        }
        public ElementActionViewModel ReturnToDashboardButtonViewModel
        {
            get => _returnToDashboardButtonViewModel;
            private set => SetPropertyIfChanged(ref _returnToDashboardButtonViewModel, value);
        }

        public MfaActivationPromptDpaUnlockChildViewModel(IDpaUnlockResources dpaUnlockResources)
        {
            _dpaUnlockResources = dpaUnlockResources;
        }

        /// <summary>
        /// Must be called before the element properties are read; calling it again replaces all
        /// three with new instances.
        /// </summary>
        public void SetUp()
        {
            SetUpTwoStepVerificationAction();

            SetUpMfaActivationIdvSuccessImages();

            SetUpReturnToDashboardAction();
        }

        private void SetUpTwoStepVerificationAction() => SetUpTwoStepVerificationButtonViewModel = new ElementActionViewModel(
            new NonMvvmCrossAsyncCommand<string>(SetUpTwoStepVerificationCommand), CallToActionStyleType.None, _dpaUnlockResources.SetUpTwoStepVerification, elementMargins: new ElementMargins(left: ElementMargin.Huge, top: ElementMargin.None, right: ElementMargin.Huge, bottom: ElementMargin.Tiny));

        private void SetUpMfaActivationIdvSuccessImages() => MfaActivationIdvSuccessImageViewModel = new ElementImageViewModel(new ImageData(ImageSource.Local, MfaActivationIdvSuccessImageName), ImageSize.Small, elementMargins: new ElementMargins(ElementMargin.Huge, ElementMargin.Medium));

        private void SetUpReturnToDashboardAction() => ReturnToDashboardButtonViewModel = new ElementActionViewModel(
            new NonMvvmCrossAsyncCommand<string>(ReturnToDashBoardCommand), CallToActionStyleType.Text,
            _dpaUnlockResources.ReturnToDashboard, elementMargins: new ElementMargins(left: ElementMargin.Huge, top: ElementMargin.None, right: ElementMargin.Huge, bottom: ElementMargin.Huge));

        /// <summary>
        /// Both commands finish synchronously: the string argument is ignored and an already
        /// completed task is returned right after the event is raised.
        /// </summary>
        private Task SetUpTwoStepVerificationCommand(string arg)
        {
            OnUserEvent?.Invoke(this, MfaActivationPromptDpaUnlockEventType.SetUpTwoStepVerification);
            return Task.CompletedTask;
        }
        private Task ReturnToDashBoardCommand(string arg)
        {
            OnUserEvent?.Invoke(this, MfaActivationPromptDpaUnlockEventType.ReturnToDashboard);
            return Task.CompletedTask;
        }
    }
}
