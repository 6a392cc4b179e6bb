using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// Defines the result of a subscription call.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class SubscriptionRetrievalResult
    {
        /// <summary>
        /// Gets the subscription number.
        /// </summary>
        /// <value>
        /// The subscription number.
        /// </value>
        public string SubscriptionNumber { get; }

        /// <summary>
        /// Gets the latest quote.
        /// </summary>
        /// <value>
        /// The latest quote.
        /// </value>
        public LatestQuote LatestQuote { get; }

        /// <summary>
        /// Gets the policy holder.
        /// </summary>
        /// <value>
        /// The policy holder.
        /// </value>
        public PolicyHolder PolicyHolder { get; }

        /// <summary>
        /// Gets the address.
        /// </summary>
        /// <value>
        /// The address.
        /// </value>
        public CustomerAddress Address { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscriptionRetrievalResult"/> class.
        /// </summary>
        /// <param name="subscriptionNumber">The subscription number.</param>
        /// <param name="latestQuote">The latest quote.</param>
        /// <param name="policyHolder">The policy holder.</param>
        /// <param name="address">The address.</param>
        public SubscriptionRetrievalResult(string subscriptionNumber, LatestQuote latestQuote, PolicyHolder policyHolder, CustomerAddress address)
        {
            // All four values are stored by reference as given, with no null checks. LatestQuote
            // and PolicyHolder are shared with the caller rather than copied, so a null or
            // later-changed instance from the mapper appears here unaltered.
            SubscriptionNumber = subscriptionNumber;
            LatestQuote = latestQuote;
            PolicyHolder = policyHolder;
            Address = address;
        }
    }
}
