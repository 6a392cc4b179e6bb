/*
 * Contract for a verification-code step. Setup takes a model and a flag for the activation
 * journey, and StartCountdown begins a countdown. The create methods build the header, the body
 * for a given phone number, the sub-header, the did-not-receive text, a primary button bound to a
 * string command, and a help button. The remaining properties expose the request-new-code links,
 * the input element and the entered code.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public interface IMfaVerifyOperation
    {
        /// <summary>
        /// isActivationJourney defaults to false, so callers outside the activation journey can
        /// omit it.
        /// </summary>
        void Setup(MfaVerifyOperationModel context, bool isActivationJourney = false);

        void StartCountdown();

        ElementTextViewModel CreateEnterVerificationCodeHeader();

        ElementTextViewModel CreateEnterVerificationCodeBody(string phoneNumber);

        ElementTextViewModel CreateVerificationCodeSubHeader();

        ElementTextViewModel CreateDidntReceiveACodeBody();

        ElementActionViewModel CreatePrimaryButton(Application.Support.Async.Command.IAsyncCommand<string> command, string text, string dataContext);

        ElementActionViewModel CreateNeedHelpButton();

        ElementLinksViewModel RequestNewCodeBody { get; }

        ElementInteractiveTextInputViewModel VerificationInput { get; }

        string VerificationCode { get; }
    }
}
