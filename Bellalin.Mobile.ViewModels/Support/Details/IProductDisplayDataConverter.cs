/*
 * Declares a converter from a Product subtype to display data for card and details uses. The in
 * modifier lets a converter for Product serve where one for a derived product is expected, and out
 * lets one returning a derived display type serve where ProductDisplayData is expected.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Details
{
    public interface IProductDisplayDataConverter<in TProduct, out TDisplayData>
    where TProduct : Product
    where TDisplayData : ProductDisplayData
    {
        TDisplayData GetCardDisplayData(TProduct product);
        TDisplayData GetDetailsDisplayData(TProduct product);
    }
}
