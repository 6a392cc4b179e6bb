using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    /// <summary>
    /// Contract for the details form of an in-app single payment, with its members grouped into
    /// static copy, input elements and actions. Initialize takes the model. The static group holds
    /// a header image, a title and two link elements. The input group holds pickers for employment
    /// status, residential status and funds source, and text inputs for an other funds source,
    /// payment amount, occupation and salary, each with a header. It also has unemployment and
    /// fraud limit copy, a divider, and a tax relief information element. Next and need-help
    /// actions close the form.
    /// </summary>
    public interface ISinglePaymentInAppDetailOperation : IViewModelOperation
    {
        #region Static Form Elements

        ElementImageViewModel HeaderImageViewModel { get; }

        ElementTextViewModel TitleTextViewModel { get; }

        ElementLinksViewModel DescriptionLinkViewModel { get; }

        ElementLinksViewModel CompanyPaymentLinkViewModel { get; }

        #endregion

        #region Dynamic Input Elements

        /// <summary>
        /// The employment status, payment amount, occupation and salary elements line up with the
        /// same-named fields in SinglePaymentInAppDetailFormFields.
        /// </summary>
        ElementPickerWithTextAndIconViewModel EmploymentStatusViewModel { get; }

        ElementPickerWithTextAndIconViewModel ResidentialStatusViewModel { get; }

        ElementDividerViewModel DividerViewModel { get; }

        ElementPickerWithTextAndIconViewModel FundSourceViewModel { get; }

        ElementTextViewModel FundSourceOtherHeaderViewModel { get; }

        ElementTextInputViewModel FundSourceOtherInputViewModel { get; }

        ElementTextViewModel PaymentHeaderViewModel { get; }

        ElementLinksViewModel UnemploymentCopyViewModel { get; }

        ElementTextInputViewModel PaymentInputViewModel { get; }

        ElementTextViewModel FraudLimitCopyViewModel { get; }

        ElementTextViewModel OccupationHeaderViewModel { get; }

        ElementTextInputViewModel OccupationInputViewModel { get; }

        ElementTextViewModel SalaryHeaderViewModel { get; }

        ElementTextInputViewModel SalaryInputViewModel { get; }

        ElementContextualInfoViewModel TaxReliefInfoViewModel { get; }

        #endregion

        #region Actions

        ElementActionViewModel NextActionViewModel { get; }

        ElementActionViewModel NeedHelpActionViewModel { get; }

        #endregion

        void Initialize(SinglePaymentInAppDetailOperationModel model);
    }
}
