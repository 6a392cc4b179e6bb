/*
 * Computes account and product display states from group statuses and valuations. The account path
 * needs a valid account status and at least one valid product. Then it reports the valuation as
 * unavailable if any product is pending or any active product lacks a valuation. If either check
 * fails, it falls back by account status. The product path shows Pending as valuation pending, and
 * otherwise checks the product's own valuation.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// Maps a Norravo account and its products, or a single product, to the state the view shows.
    /// Only Active and Pending statuses count as valid; every other status falls back to a fixed
    /// state.
    /// </summary>
    public class NorravoDisplayStateCalculator : INorravoDisplayStateCalculator
    {
        public NorravoAccountDisplayState GetAccountDisplayState(NorravoGroupAccount account, IList<GroupProduct> products)
        {
            var displayState = NorravoAccountDisplayState.NoActivePlans;

            // When either check fails, NoActivePlans and Unavailable map directly and any other
            // status keeps the NoActivePlans default. For example, an Active account with no
            // Active or Pending product shows NoActivePlans.
            if (IsValidStatus(account.Status) && HasValidProduct(products))
            {
                displayState = GetValuationDisplayState(account, products);
            }
            else
            {
                displayState = account.Status == GroupStatus.NoActivePlans
                    ? NorravoAccountDisplayState.NoActivePlans
                    : (account.Status == GroupStatus.Unavailable
                        ? NorravoAccountDisplayState.Unavailable
                        : displayState);
            }

            return displayState;
        }

        public NorravoProductDisplayState GetProductDisplayState(GroupProduct product)
        {
            var displayState = NorravoProductDisplayState.ValuationUnavailable;

            if (IsValidStatus(product.Status))
            {
                displayState = product.Status == GroupStatus.Pending
                    ? NorravoProductDisplayState.ValuationPending
                    : GetValuationAvailability(product);
            }

            return displayState;
        }

        private static NorravoAccountDisplayState GetValuationDisplayState(NorravoGroupAccount account, IList<GroupProduct> products)
        {
            var displayState = NorravoAccountDisplayState.ValuationUnavailable;

            // A single Pending product makes the whole account ValuationUnavailable, even when the
            // account has a valuation. All over an empty sequence is true, but HasValidProduct has
            // already required an Active or Pending product, and with none pending that product is
            // Active.
            if (account.Valuation != null && !products.Any(p => p.Status == GroupStatus.Pending))
            {
                var activeProducts = products.Where(p => p.Status == GroupStatus.Active);

                displayState = activeProducts.All(p => p.Valuation != null)
                    ? NorravoAccountDisplayState.ValuationAvailable
                    : NorravoAccountDisplayState.ValuationUnavailable;
            }

            return displayState;
        }

        private NorravoProductDisplayState GetValuationAvailability(GroupProduct product)
        {
            return product.Valuation != null
                ? NorravoProductDisplayState.ValuationAvailable
                : NorravoProductDisplayState.ValuationUnavailable;
        }

        private bool IsValidStatus(GroupStatus status)
        {
            return status == GroupStatus.Active || status == GroupStatus.Pending;
        }

        private bool HasValidProduct(IList<GroupProduct> productList)
        {
            // This applies the same Active-or-Pending rule to the products as IsValidStatus
            // applies to the account.
            return productList.TryAny(p => IsValidStatus(p.Status));
        }
    }
}
