using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products.Converters
{
    /// <summary>
    /// Gives the name of the icon image shown for a product.
    /// </summary>
    public interface IProductIconConverter
    {
        string GetProductIcon(Product product);
    }
}
