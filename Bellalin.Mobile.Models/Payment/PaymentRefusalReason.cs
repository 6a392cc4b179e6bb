/*
 * Refusal reasons; NotRefused is a non-zero member, not the default.
 */
namespace Bellalin.Mobile.Models.Payment
{
    public enum PaymentRefusalReason
    {
        Unknown,
        CallUs,
        CardRefused,
        InvalidCardDetails,
        NotRefused,
        TechnicalError
    }
}
