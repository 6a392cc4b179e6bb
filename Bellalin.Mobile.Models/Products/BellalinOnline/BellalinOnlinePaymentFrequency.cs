/*
 * Frequency text constants; Monthly and Yearly come from nameof, so they equal their identifiers.
 */
namespace Bellalin.Mobile.Models.Products.BellalinOnline
{
    public static class BellalinOnlinePaymentFrequency
    {
        public const string MonthlyWithoutDeposit = "Monthly without deposit";

        public const string Monthly = nameof(Monthly);

        public const string Yearly = nameof(Yearly);
    }
}
