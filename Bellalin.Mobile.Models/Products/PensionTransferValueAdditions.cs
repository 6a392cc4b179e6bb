/*
 * Lists the additions to a pension transfer value: final bonus, carry-forward allowance and
 * loyalty bonus.
 */
namespace Bellalin.Mobile.Models.Products
{
    public class PensionTransferValueAdditions
    {
        public decimal FinalBonus { get; set; }

        public decimal CarryForwardAllowance { get; set; }

        public decimal LoyaltyBonus { get; set; }
    }
}
