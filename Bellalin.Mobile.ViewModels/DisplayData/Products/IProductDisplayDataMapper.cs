/*
 * Declares a mapper that turns one product into a card.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products
{
    public interface IProductDisplayDataMapper
    {
        CardDisplayData GetDisplayData(Product product);
    }
}
