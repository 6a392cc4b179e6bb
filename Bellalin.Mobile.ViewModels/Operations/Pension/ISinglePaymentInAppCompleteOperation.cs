using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    /// <summary>
    /// Contract for the completion screen of an in-app single payment. Initialize takes the model.
    /// The properties expose a header image and the header, thank-you, email confirmation and
    /// payment timing texts, along with a payment link and a done action.
    /// </summary>
    public interface ISinglePaymentInAppCompleteOperation
    {
        ElementImageViewModel HeaderImageViewModel { get; }

        ElementTextViewModel HeaderViewModel { get; }

        ElementTextViewModel ThankYouMessageViewModel { get; }

        ElementTextViewModel EmailConfirmationViewModel { get; }

        ElementTextViewModel PaymentTimeDisclaimerViewModel { get; }

        ElementLinksViewModel MakePaymentLinkViewModel { get; }

        ElementActionViewModel DoneActionViewModel { get; }

        /// <summary>
        /// Held as a list rather than a single element, so the number of payment detail rows is not
        /// fixed by this contract.
        /// </summary>
        IList<ElementViewModel> PaymentDetailsElements { get; }

        void Initialize(SinglePaymentInAppCompleteOperationModel model);
    }
}
