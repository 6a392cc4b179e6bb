/*
 * Declares updaters that apply a product, or a platform account, to a section collection in place;
 * both return nothing.
 */
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public interface IProductSectionItemUpdater
    {
        void UpdateProduct(IDisplayDataSectionCollection sectionCollection, Product product);
        void UpdateAccount(IDisplayDataSectionCollection sectionCollection, Account account);
    }
}
