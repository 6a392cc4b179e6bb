namespace Bellalin.Mobile.ViewModels.Support.Products.Converters
{
    using Models.Products;

    /// <summary>
    /// Gives the name of the icon image shown for a product.
    /// </summary>
    public interface IProductIconConverter
    {
        string GetProductIcon(Product product);
    }
}
