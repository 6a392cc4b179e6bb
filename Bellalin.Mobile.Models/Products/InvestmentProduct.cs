/*
 * Adds to the base product a surrender value, a nullable fund value and a separate HasFundValue
 * flag.
 */
namespace Bellalin.Mobile.Models.Products
{
    public class InvestmentProduct : Product
    {
        public decimal SurrenderValue { get; set; }

        public bool HasFundValue { get; set; }

        public decimal? FundValue { get; set; }
    }
}
