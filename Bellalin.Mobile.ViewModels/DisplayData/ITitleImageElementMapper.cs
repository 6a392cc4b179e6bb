/*
 * Declares title-with-image element builders, with one overload for a Product and one for a
 * GroupAccount, both returning the same element type.
 */
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements.Cards;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface ITitleImageElementMapper
    {
        ElementCardTitleSubTitleImageViewModel GetTitleElement(Product product);
        ElementCardTitleSubTitleImageViewModel GetTitleElement(GroupAccount groupAccount);
    }
}
