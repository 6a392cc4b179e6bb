namespace Bellalin.Mobile.ViewModels.Pensions.SinglePayment
{
    /// <summary>
    /// Per-field validity for the Calsaro payment form. Unlike the "my money" validator, it has no
    /// disabled status.
    /// </summary>
    public interface ISinglePaymentInAppDetailCalsaroFormValidator
    {
        void SetFormValidationStatus(SinglePaymentInAppDetailCalsaroFormFields formField, bool isValid);
        /// <summary>
        /// Combined result of every status set so far.
        /// </summary>
        bool GetFormValidationStatus();
    }
}
