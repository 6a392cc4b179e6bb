using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Details.ViewModels.Header;

namespace Bellalin.Mobile.ViewModels.Support.Products.Details.Header
{
    /// <summary>
    /// Builds the header of a product details screen.
    /// </summary>
    public interface IProductDetailsHeaderViewModelCreator
    {
        DetailsHeaderViewModel Create(string title, string imageName, PolicyValidityState validityState);
    }
}
