namespace Bellalin.Mobile.ViewModels.Support.Products.Converters
{
    using Models.PlatformAccount;
    using Models.Products;

    /// <summary>
    /// Gives the titles of the products and accounts listed on the contact us screen.
    /// </summary>
    public interface ISupportItemTitleConverter
    {
        string Convert(Product product);

        string Convert(GroupAccount groupAccount);

        string Convert(Account account);
    }
}
