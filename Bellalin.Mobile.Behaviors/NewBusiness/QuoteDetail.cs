namespace Bellalin.Mobile.Behaviors.NewBusiness
{
    /// <summary>
    /// The quote detail for a given quote type.
    /// </summary>
    public sealed class QuoteDetail
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QuoteDetail"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="premium">The premium.</param>
        /// <param name="reference">The reference.</param>
        public QuoteDetail(QuoteType type, decimal premium, string reference)
        {
            // Built only from quotes that passed HasSufficientQuoteData, so the premium and
            // reference are always set.
            Type = type;
            Premium = premium;
            Reference = reference;
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        public QuoteType Type { get; }

        /// <summary>
        /// Gets the premium.
        /// </summary>
        public decimal Premium { get; }

        /// <summary>
        /// Gets the reference.
        /// </summary>
        public string Reference { get; }
    }
}
