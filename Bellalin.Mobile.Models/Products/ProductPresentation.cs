/*
 * Presentation modes, with Unknown as the zero default.
 */
namespace Bellalin.Mobile.Models.Products
{
    public enum ProductPresentation
    {
        Unknown,
        Self,
        WithPersonalProducts,
        Displayed
    }
}
