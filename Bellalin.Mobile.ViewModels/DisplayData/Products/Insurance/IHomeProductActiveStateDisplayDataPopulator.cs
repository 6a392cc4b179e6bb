/*
 * Declares a populator that writes into a card passed in from a home product; it returns nothing.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public interface IHomeProductActiveStateDisplayDataPopulator
    {
        void PopulateDisplayData(CardDisplayData displayData, HomeProduct product,IDisplayDataCommandCreator commandCreator);
    }
}
