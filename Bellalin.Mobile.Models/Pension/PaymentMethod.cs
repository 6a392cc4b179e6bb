/*
 * Unknown is last, so default(PaymentMethod) is Bacs.
 */
namespace Bellalin.Mobile.Models.Pension
{
    public enum PaymentMethod
    {
        Bacs,
        DebitCard,
        Unknown
    }
}
