/*
 * Single payment outcomes, with Unknown as the zero default.
 */
namespace Bellalin.Mobile.Models.Payment
{
    public enum SinglePaymentStatus
    {
        Unknown,
        Failed,
        PaymentNotProcessed,
        PaymentNotTaken,
        PaymentTaken
    }
}
