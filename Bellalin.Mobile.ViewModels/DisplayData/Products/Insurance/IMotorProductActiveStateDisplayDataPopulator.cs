/*
 * Declares a populator that writes into a card passed in from a motor product; it returns nothing.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public interface IMotorProductActiveStateDisplayDataPopulator
    {
        void PopulateDisplayData(CardDisplayData displayData, MotorProduct product,IDisplayDataCommandCreator commandCreator);
    }
}
