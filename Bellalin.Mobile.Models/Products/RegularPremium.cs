/*
 * Gives a premium amount, its payment frequency and an optional next instalment.
 */
namespace Bellalin.Mobile.Models.Products
{
    public class RegularPremium
    {
        public decimal Value { get; set; }

        public Frequency PaymentFrequency { get; set; }

        public decimal? NextInstallment { get; set; }
    }
}
