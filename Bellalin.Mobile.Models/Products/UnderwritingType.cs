/*
 * Full and short names for one underwriting type.
 */
namespace Bellalin.Mobile.Models.Products
{
    public class UnderwritingType
    {
        public string FullName { get; set; }
        public string ShortName { get; set; }
    }
}
