/*
 * Declares a parameterless mapper for the unsupported products message card.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.Products
{
    public interface IUnsupportedProductsMessageDisplayDataMapper
    {
        CardDisplayData GetDisplayData();
    }
}
