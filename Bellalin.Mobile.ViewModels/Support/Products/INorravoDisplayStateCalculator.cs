using Bellalin.Mobile.Models.Products;
using System.Collections.Generic;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// The NorravoDisplayStateCalculator simplifies and centralizes the logic used to calculate if Norravo valuations should be displayed on the accounts (policies) and plans (products) screens.
    /// </summary>
    public interface INorravoDisplayStateCalculator
    {
        /// <summary>
        /// The account state takes the group's products too, so an account with no active plans can
        /// be told apart from one with no valuation.
        /// </summary>
        NorravoAccountDisplayState GetAccountDisplayState(NorravoGroupAccount account, IList<GroupProduct> products);
        NorravoProductDisplayState GetProductDisplayState(GroupProduct product);
    }
}
