namespace Bellalin.Mobile.Behaviors.NewBusiness
{
    using Models.NewBusinessQuotes;

    /// <summary>
    /// Represents the result of a single quote behavior call
    /// </summary>
    public class QuoteResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QuoteResult"/> class.
        /// </summary>
        /// <param name="quote">The quote.</param>
        /// <param name="principalPolicyHolder">The principal policy holder.</param>
        public QuoteResult(NewBusinessQuote quote, PrincipalPolicyHolder principalPolicyHolder)
        {
            // The quote is null when the reference did not match or no usable quotes were stored.
            Quote = quote;
            PrincipalPolicyHolder = principalPolicyHolder;
        }

        /// <summary>
        /// Gets the quote.
        /// </summary>
        public NewBusinessQuote Quote { get; }

        /// <summary>
        /// Gets the principal policy holder.
        /// </summary>
        public PrincipalPolicyHolder PrincipalPolicyHolder { get; }
    }
}
