using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// The quote premium model.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class QuotePremium
    {
        /// <summary>
        /// Gets the amount.
        /// </summary>
        public decimal Amount { get; }

        /// <summary>
        /// Gets the annual cost.
        /// </summary>
        public decimal AnnualCost { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="QuotePremium"/> class.
        /// </summary>
        /// <param name="amount">The amount.</param>
        /// <param name="annualCost">The annual cost.</param>
        public QuotePremium(decimal amount, decimal annualCost)
        {
            // Both amounts are stored unchanged, with no check on sign or on how Amount relates to
            // AnnualCost. Zero or negative values pass straight through to the result.
            Amount = amount;
            AnnualCost = annualCost;
        }
    }
}
