/*
 * Declares a populator that writes into a card passed in from a protection product; it returns
 * nothing.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public interface ILifeProductSufficientStatePopulator
    {
        void PopulateDisplayData(CardDisplayData displayData, ProtectionProduct product);
    }
}
