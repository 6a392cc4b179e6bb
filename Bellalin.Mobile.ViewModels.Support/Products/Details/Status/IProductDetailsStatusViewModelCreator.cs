/*
 * Declares how a details status view model is built from a product; because of the in modifier, a
 * creator for Product also serves any subtype.
 */
namespace Bellalin.Mobile.ViewModels.Support.Products.Details.Status
{
    using Models.Products;
    using Presentation.Details.ViewModels.Status;

    public interface IProductDetailsStatusViewModelCreator<in TProduct>
        where TProduct : Product
    {
        DetailsStatusViewModel Create(TProduct product);
    }
}
