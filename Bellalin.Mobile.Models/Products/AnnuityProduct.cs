/*
 * Adds to the base product an annual payment amount that may be null.
 */
namespace Bellalin.Mobile.Models.Products
{
    public class AnnuityProduct : Product
    {
        public decimal? AnnualPayment { get; set; }
    }
}
