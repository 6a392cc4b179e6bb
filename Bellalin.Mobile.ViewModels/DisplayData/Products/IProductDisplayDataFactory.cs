/*
 * Declares a product card factory: a card list, a workplace card list, one card looked up by tag,
 * and an unsupported products message card.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products
{
    public interface IProductDisplayDataFactory
    {
        IList<CardDisplayData> GetDisplayData();
        IList<CardDisplayData> GetWorkplaceDisplayData();
        CardDisplayData GetDisplayData(string tag);
        CardDisplayData GetUnsupportedProductsMessageDisplayData();
    }
}
