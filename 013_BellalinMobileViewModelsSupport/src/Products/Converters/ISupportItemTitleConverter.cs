using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products.Converters
{
    /// <summary>
    /// Gives the title a product or account is listed under on the support screen.
    /// </summary>
    public interface ISupportItemTitleConverter
    {
        string Convert(Product product);

        string Convert(GroupAccount groupAccount);

        string Convert(Account account);
    }
}
