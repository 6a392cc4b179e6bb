/*
 * Defines the MyMoney single-payment details form. Pickers cover residential, employment,
 * source-of-funds and account type status. Text inputs cover the payment, occupation, salary,
 * other funds source and the bank fields, each with matching error or info elements. SetUp takes
 * the continue and need-help commands, SetTaxReliefInfo sets the tax relief text, and OnUserEvent
 * reports info and error link taps.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public interface ISinglePaymentDetailsMyMoneyChildViewModel
    {
        ElementStepCounterViewModel ProgressIndicatorViewModel { get; }
        ElementLinksViewModel SubtitleViewModel { get; }
        ElementPickerWithTextAndIconViewModel ResidentialStatusElementPickerViewModel { get; }
        /// <summary>
        /// The Show and Display flags have setters, unlike the element getters, so code outside the
        /// view model can switch conditional parts of the form on and off.
        /// </summary>
        bool ShowRestrictedResidentialElements { get; set; }
        ElementLinksViewModel ResidentialStatusErrorViewModel { get; }
        ElementPickerWithTextAndIconViewModel EmploymentStatusElementPickerViewModel { get; }
        ElementPickerWithTextAndIconViewModel SourceOfFundsStatusElementPickerViewModel { get; }
        bool ShowOtherSourceOfFundsInput { get; set; }
        ElementTextInputViewModel OtherSourceOfFundsInputViewModel { get; }
        bool ShowPaymentDescription { get; set; }
        bool DisplayPaymentTooHighError { get; set; }
        ElementLinksViewModel PaymentDescriptionViewModel { get; }
        ElementTextInputViewModel PaymentInputViewModel { get; }
        ElementContextualNotificationViewModel TaxReliefInfoViewModel { get; }
        string MoreAboutYouDescriptionLabel { get; }
        bool ShowMoreAboutYouSection { get; set; }
        ElementTextInputViewModel OccupationInputViewModel { get; }
        ElementTextInputViewModel SalaryInputViewModel { get; }
        bool ShowBankAccountValidationError { get; set; }
        ElementTextWithLeadingImageViewModel BankAccountValidationErrorViewModel { get; }
        ElementPickerWithTextAndIconViewModel AccountTypeElementPickerViewModel { get; }
        bool ShowAccountTypeError { get; set; }
        ElementLinksViewModel AccountTypeErrorViewModel { get; }
        ElementTextInputViewModel AccountHolderNameInputViewModel { get; }
        ElementTextInputViewModel AccountNumberInputViewModel { get; }
        ElementTextInputViewModel SortCodeInputViewModel { get; }
        ElementTextInputViewModel BuildingSocietyNumberInputViewModel { get; }
        bool ShowAccountRestrictedElements { get; set; }
        ElementActionViewModel ContinueViewModel { get; }
        ElementActionViewModel NeedHelpViewModel { get; }
        /// <summary>
        /// Both commands take a string parameter, as in the other single-payment steps.
        /// </summary>
        void SetUp(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needHelpCommand);
        /// <summary>
        /// The continue action's enabled state is set through this method, not through a settable
        /// property.
        /// </summary>
        void SetContinueViewModelEnabled(bool enabled);
        void SetTaxReliefInfo(string text);

        /// <summary>
        /// This uses the generic EventHandler with SinglePaymentDetailsEventType.
        /// </summary>
        event EventHandler<SinglePaymentDetailsEventType> OnUserEvent;
    }

    /// <summary>
    /// Names each input on the form. The funds source is split into a predefined value and a
    /// user-defined one, and there are four bank fields.
    /// </summary>
    public enum SinglePaymentDetailMyMoneyFormFields
    {
        EmploymentStatus,
        ResidentialStatus,
        PaymentAmount,
        Occupation,
        CurrentSalary,
        FundsSourcePreDefined,
        FundsSourceUserDefined,
        BankBuildingSocietyNumber,
        BankAccountHolderName,
        BankSortCode,
        BankAccountNumber
    }

    /// <summary>
    /// Residential status has separate info and error values. Tax relief has separate title-info
    /// and link values.
    /// </summary>
    public enum SinglePaymentDetailsEventType
    {
        SubtitleLinkClicked,
        ResidentialStatusInfoClicked,
        ResidentialStatusErrorClicked,
        EmploymentStatusInfoClicked,
        SourceOfFundsInfoClicked,
        PaymentDescriptionActionClicked,
        TaxReliefInfoClicked,
        TaxReliefInfoLinkClicked,
        BankAccountTypeErrorClicked
    }

    /// <summary>
    /// A handler signature for events whose data is a SinglePaymentDetailsEventArgs.
    /// </summary>
    public delegate void SinglePaymentDetailsEventHandler(object sender, SinglePaymentDetailsEventArgs e);
}
