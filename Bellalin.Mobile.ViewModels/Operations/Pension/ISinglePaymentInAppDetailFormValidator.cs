namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    /// <summary>
    /// Validation status for the single payment detail form. One GetFormValidationStatus overload
    /// takes a field with its validity, the other takes nothing, and both return a bool status. Two
    /// settable flags mark the fraud check and the user-defined funds source as active.
    /// </summary>
    public interface ISinglePaymentInAppDetailFormValidator
    {
        bool IsFraudCheckActive { get; set;  }

        bool IsFundsSourceUserDefinedActive { get; set; }

        bool GetFormValidationStatus(SinglePaymentInAppDetailFormFields field, bool isValid);

        bool GetFormValidationStatus();
    }

    /// <summary>
    /// Fields the validator accepts. The validator's two flags correspond to FundsSourceUserDefined
    /// and to the fraud check.
    /// </summary>
    public enum SinglePaymentInAppDetailFormFields
    {
        EmploymentStatus,
        ResidentialStatus,
        PaymentAmount,
        Occupation,
        CurrentSalary,
        FundsSourcePreDefined,
        FundsSourceUserDefined
    }
}
