/*
 * Change basis kinds, with Unknown as the zero default.
 */
namespace Bellalin.Mobile.Models.Products
{
    public enum IndexationChangeBasis
    {
        Unknown,
        Decreasing,
        Increasing,
        Level
    }
}
