namespace Bellalin.Mobile.Services.SinglePayments.Validation
{
    /// <summary>
    /// The outcome of a bank account validation. The response mapper names the outcomes Valid,
    /// Invalid and Unknown; the behaviour reads the same values as ValidationCompleted,
    /// NotValidated and ValidationAttemptFailed.
    /// </summary>
    public enum BankAccountValidationStatus
    {
        Unknown,
        Valid,
        Invalid,

        ValidationCompleted = Valid,
        NotValidated = Invalid,
        ValidationAttemptFailed = Unknown
    }
}
