using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    /// <summary>
    /// Contract for the pay step of an in-app single payment. Initialize takes the model. The
    /// screen exposes a header image with header, thank-you and sub-header texts, then two step
    /// elements that each have a leading image.
    /// </summary>
    public interface ISinglePaymentInAppPayOperation
    {
        ElementImageViewModel HeaderImageViewModel { get; }

        ElementTextViewModel HeaderViewModel { get; }

        ElementTextViewModel ThankYouMessageViewModel { get; }

        ElementTextViewModel SubHeaderViewModel { get; }

        ElementTextWithLeadingImageViewModel StepOneViewModel { get; }

        ElementTextWithLeadingImageViewModel StepTwoViewModel { get; }

        /// <summary>
        /// A top divider, four inner dividers and a bottom divider frame and separate five
        /// title-value rows. Each row has an action, and they cover payment amount, account name,
        /// payment reference, account number and sort code.
        /// </summary>
        ElementDividerViewModel TopDividerViewModel { get; }

        ElementTitleValueWithActionViewModel PaymentAmountViewModel { get; }

        ElementDividerViewModel InnerDividerOneViewModel { get; }

        ElementTitleValueWithActionViewModel AccountNameViewModel { get; }

        ElementDividerViewModel InnerDividerTwoViewModel { get; }

        ElementTitleValueWithActionViewModel PaymentReferenceViewModel { get; }

        ElementDividerViewModel InnerDividerThreeViewModel { get; }

        ElementTitleValueWithActionViewModel AccountNumberViewModel { get; }

        ElementDividerViewModel InnerDividerFourViewModel { get; }

        ElementTitleValueWithActionViewModel SortCodeViewModel { get; }

        ElementDividerViewModel BottomDividerViewModel { get; }

        /// <summary>
        /// A disclaimer follows the payment rows, then done and help buttons end the screen.
        /// </summary>
        ElementTextViewModel DisclaimerViewModel { get; }

        ElementActionViewModel DoneButtonViewModel { get; }

        ElementActionViewModel NeedHelpButtonViewModel { get; }

        void Initialize(SinglePaymentInAppPayOperationModel model);
    }
}
