/*
 * Identifies a scheme by id and name, as referred to from Product.
 */
namespace Bellalin.Mobile.Models.Products
{
    public class Scheme
    {
        public string SchemeId { get; set; }

        public string SchemeName { get; set; }
    }
}
