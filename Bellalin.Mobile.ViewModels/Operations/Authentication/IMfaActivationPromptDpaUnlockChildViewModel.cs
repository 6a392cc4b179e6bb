/*
 * Describes an Mfa activation prompt child view model: header and message texts, a success image,
 * two action buttons and a synchronous, argument-free SetUp. OnUserEvent passes a
 * MfaActivationPromptDpaUnlockEventType enum value directly as its event argument.
 */
using System;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public interface IMfaActivationPromptDpaUnlockChildViewModel
    {
        event EventHandler<MfaActivationPromptDpaUnlockEventType> OnUserEvent;

        string ProcessingIdvHeader { get; }

        string ProcessingIdvConfirmationMessage { get; }

        string IdvTwoStepVerificationNotificationMessage { get; }
        
        ElementImageViewModel MfaActivationIdvSuccessImageViewModel { get; }

        ElementActionViewModel SetUpTwoStepVerificationButtonViewModel { get; }

        ElementActionViewModel ReturnToDashboardButtonViewModel { get; }

        void SetUp();
    }
}
