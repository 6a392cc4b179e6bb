/*
 * An insured item with its description, its insured amount and a LeavesProperty flag.
 */
namespace Bellalin.Mobile.Models.Products
{
    public class SpecifiedItem
    {
        public string Description { get; set; }
        public bool LeavesProperty { get; set; }
        public decimal InsuredAmount { get; set; }
    }
}
