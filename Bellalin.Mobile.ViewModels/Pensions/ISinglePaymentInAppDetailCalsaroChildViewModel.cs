/*
 * Defines the Calsaro in-app single-payment details form, plus two enums in a nested SinglePayment
 * namespace. Each field has its own header text element beside its picker, input or radio group.
 * Settable flags switch the other-funds input, the payment description and the more-about-you
 * section. SetUp takes the continue and need-help commands, SetTaxReliefInfo sets the tax relief
 * text, and OnUserEvent reuses SinglePaymentDetailsEventType from the MyMoney form.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.SelectionCards;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    /// <summary>
    /// Unlike the MyMoney field enum, this one has PaymentMethod and AccountType and no individual
    /// bank detail fields.
    /// </summary>
    public enum SinglePaymentInAppDetailCalsaroFormFields
    {
        ResidentialStatus,
        Occupation,
        CurrentSalary,
        EmploymentStatus,
        PaymentAmount,
        FundSource,
        OtherFundSource,
        PaymentMethod,
        AccountType
    }

    public interface ISinglePaymentInAppDetailCalsaroChildViewModel
    {
        ElementStepCounterViewModel ProgressIndicatorViewModel { get; }
        ElementTextViewModel HeaderViewModel { get; }
        ElementLinksViewModel AntiFinancialCrimeChecksViewModel { get; }
        ElementTextViewModel AboutYouHeaderViewModel { get; }
        ElementPickerWithTextAndIconViewModel ResidentialStatusElementPickerViewModel { get; }
        ElementLinksViewModel ResidentialStatusErrorViewModel { get; }
        bool ShowOtherSourceOfFundsInput { get; set; }
        bool ShowPaymentDescription { get; set; }
        ElementPickerWithTextAndIconViewModel EmploymentStatusElementPickerViewModel { get; }
        ElementTextViewModel AboutThePaymentHeaderViewModel { get; }
        ElementTextViewModel PaymentInputHeaderViewModel { get; }
        ElementLinksViewModel UnemployedPaymentDescriptionViewModel { get; }
        ElementTextInputViewModel PaymentInputViewModel { get; }
        ElementContextualNotificationViewModel TaxReliefInfoViewModel { get; }
        bool ShowMoreAboutYou { get; set; }
        ElementPickerWithTextAndIconViewModel SourceOfFundsElementPickerViewModel { get; }
        ElementTextViewModel OtherSourceOfFundsInputHeaderViewModel { get; }
        ElementTextInputViewModel OtherSourceOfFundsInputViewModel { get; }
        ElementTextViewModel PaymentMethodHeaderViewModel { get; }
        /// <summary>
        /// Payment method and account type use radio selection card groups instead of pickers.
        /// </summary>
        ElementRadioButtonSelectionCardGroupViewModel PaymentMethodRadioGroupViewModel { get; }
        ElementTextViewModel AccountTypeHeaderViewModel { get; }
        ElementRadioButtonSelectionCardGroupViewModel AccountTypeRadioGroupViewModel { get; }
        ElementLinksViewModel AccountTypeErrorViewModel { get; }
        ElementTextViewModel MoreAboutYouHeaderViewModel { get; }
        ElementTextViewModel MoreAboutYouDescriptionViewModel { get; }
        ElementTextViewModel OccupationHeaderViewModel { get; }
        ElementTextInputViewModel OccupationInputViewModel { get; }
        ElementTextViewModel SalaryHeaderViewModel { get; }
        ElementTextInputViewModel SalaryInputViewModel { get; }
        ElementActionViewModel ContinueViewModel { get; }
        ElementActionViewModel NeedHelpViewModel { get; }

        void SetUp(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needHelpCommand);
        void SetTaxReliefInfo(string text);
        
        /// <summary>
        /// The event type is shared with the MyMoney details form, so one handler shape serves taps
        /// from both forms.
        /// </summary>
        event EventHandler<SinglePaymentDetailsEventType> OnUserEvent;
    }
}

namespace Bellalin.Mobile.ViewModels.Pensions.SinglePayment
{
    /// <summary>
    /// NotSelected comes first, so it is the zero value, and a default BankAccountType means no
    /// choice has been made.
    /// </summary>
    public enum BankAccountType
    {
        NotSelected,
        Personal,
        Business
    }

    /// <summary>
    /// NotSelected is likewise the zero default, and Unemployed is a real choice, not the absence
    /// of one.
    /// </summary>
    public enum EmploymentStatus
    {
        NotSelected,
        Employed,
        SelfEmployed,
        Unemployed
    }
}
