/*
 * Tracks per-field validity and disabled state of the "my money" form, and combines them into one
 * form-wide result.
 */
namespace Bellalin.Mobile.ViewModels.Pensions.SinglePayment
{
    public interface ISinglePaymentDetailsMyMoneyFormValidator 
    {
        bool IsFundsSourceUserDefinedActive { get; set; }
        void SetFormValidationStatus(SinglePaymentDetailMyMoneyFormFields field, bool isValid);
        void SetFormDisabledStatus(SinglePaymentDetailMyMoneyFormFields field, bool isDisabled);
        bool GetFormValidationStatus();
    }
}
