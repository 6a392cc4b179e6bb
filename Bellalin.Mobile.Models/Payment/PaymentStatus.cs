/*
 * Payment outcomes, defaulting to Unknown; ChallengeRequired aliases ThreeDS2Required.
 */
namespace Bellalin.Mobile.Models.Payment
{
    public enum PaymentStatus
    {
        Unknown,
        Authorised,
        Declined,
        Error,
        Refused,
        ThreeDS2Required,
        ChallengeRequired = ThreeDS2Required
    }
}
