using System.Collections.Generic;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products.Converters
{
    /// <summary>
    /// Groups the customer's product titles into the contact-us sections, each a section title
    /// with its item titles.
    /// </summary>
    public interface IContactUsDataConverter
    {
        IList<KeyValuePair<string, IList<string>>> Convert(IList<Product> products, IList<GroupAccount> groupAccounts);

        IList<KeyValuePair<string, IList<string>>> Convert(IList<Product> products, IList<GroupAccount> groupAccounts, IList<PlatformAccounts> platformAccounts);
    }
}
