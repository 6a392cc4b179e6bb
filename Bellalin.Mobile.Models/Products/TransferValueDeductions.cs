/*
 * Four deductions from a transfer value, each stored separately; no total is computed here.
 */
namespace Bellalin.Mobile.Models.Products
{
    public class TransferValueDeductions
    {
        public decimal MarketValueReduction { get; set; }
        public decimal EarlyExitCharge { get; set; }
        public decimal MarketDepreciationDiscount { get; set; }
        public decimal AdviserCharge { get; set; }
    }
}
