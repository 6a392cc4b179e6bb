using Bellalin.Mobile.Models.Products;
using System;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Retirement
{
    /// <summary>
    /// Gives pension cards their ordering tier. The shown values are 600, 700 and 800; locked
    /// annuities use 550 elsewhere.
    /// </summary>
    public class PensionProductPriorityCalculator : IPensionProductPriorityCalculator
    {
        /// <summary>
        ///     Gets the priority object based on the <see cref="PensionProduct"/>.
        /// </summary>
        /// <param name="pensionProduct">The pension product to extract the provider from.</param>
        /// <returns>An object holding the <see cref="DisplayDataPriority"/> information.</returns>
        public DisplayDataPriority GetPriority(PensionProduct pensionProduct)
        {
            // The tier depends only on the provider name; no other product field is used.
            var tier = GetTier(pensionProduct.PensionProvider);
            return GetPensionPriority(tier);
        }

        /// <inheritdoc cref="IPensionProductPriorityCalculator"/>
        public DisplayDataPriority GetPriority(Product pensionProduct)
        {
            // The Product overload ignores its argument and always returns 600.
            return GetPensionPriority(600);
        }

        /// <inheritdoc cref="IPensionProductPriorityCalculator"/>
        public DisplayDataPriority GetPriority(Models.PlatformAccount.Account account)
        {
            // Platform accounts always get tier 800, whatever the account holds.
            return GetPensionPriority(800);
        }

        private static int GetTier(string pensionProvider)
        {
            // The comparison ignores case, so any casing of "Calsaro" gets 700. A null or any
            // other provider gets 600.
            return string.Equals(pensionProvider, "Calsaro",
                StringComparison.InvariantCultureIgnoreCase) ? 700 : 600;
        }

        private static DisplayDataPriority GetPensionPriority(int tier)
        {
            return new DisplayDataPriority
            {
                Tier = tier
            };
        }
    }
}
