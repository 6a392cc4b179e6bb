/*
 * Declares a calculator that returns the display priority for a product.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public interface IInsuranceProductPriorityCalculator
    {
        DisplayDataPriority GetPriority(Product product);
    }
}
