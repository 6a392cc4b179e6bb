namespace Bellalin.Mobile.ViewModels.Support.Products.Converters
{
    using Models.Products;
    using Models.Products.BellalinOnline;

    /// <summary>
    /// Gives the names shown to customers for products and group accounts.
    /// </summary>
    public interface IProductDisplayNameConverter
    {
        string GetProductDisplayName(Product product);

        string GetProductDisplayName(BellalinOnlineMotorProduct product);

        string GetAccountDisplayName(GroupAccount groupAccount);
    }
}
