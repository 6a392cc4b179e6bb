namespace Bellalin.Mobile.ViewModels.Support.Products.Details.Header
{
    using Models.Products;
    using Presentation.Details.ViewModels.Header;

    /// <summary>
    /// Builds the header of a product's details screen: title, image and policy status.
    /// </summary>
    public interface IProductDetailsHeaderViewModelCreator
    {
        DetailsHeaderViewModel Create(string title, string imageName, PolicyValidityState validityState);
    }
}
