/*
 * Declares a contravariant validator that maps a Product subtype to a ProductDataState.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
	public interface IProductDataValidator<in T>
        where T : Product
    {
        ProductDataState GetDataState(T product);
    }
}
