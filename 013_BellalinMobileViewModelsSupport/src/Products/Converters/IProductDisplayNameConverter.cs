using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products.Converters
{
    /// <summary>
    /// Gives the name a product or group account is shown under.
    /// </summary>
    public interface IProductDisplayNameConverter
    {
        string GetProductDisplayName(Product product);

        string GetAccountDisplayName(GroupAccount groupAccount);
    }
}
