namespace Bellalin.Mobile.ViewModels.Support.Products.Converters
{
    using System.Collections.Generic;
    using Models.Customer;
    using Models.Products;

    /// <summary>
    /// Groups the customer's product and account titles into the contact us sections.
    /// </summary>
    public interface IContactUsDataConverter
    {
        IList<KeyValuePair<string, IList<string>>> Convert(IList<Product> products, IList<GroupAccount> groupAccounts);

        IList<KeyValuePair<string, IList<string>>> Convert(IList<Product> products, IList<GroupAccount> groupAccounts,
            IList<PlatformAccounts> platformAccounts);
    }
}
