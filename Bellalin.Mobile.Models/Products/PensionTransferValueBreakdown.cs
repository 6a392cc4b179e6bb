/*
 * Groups a transfer value's additions and deductions with an optional transfer value.
 */
namespace Bellalin.Mobile.Models.Products
{
    public class PensionTransferValueBreakdown
    {
        public PensionTransferValueAdditions Additions { get; set; }

        public TransferValueDeductions Deductions { get; set; }

        public decimal? TransferValue { get; set; }
    }
}
