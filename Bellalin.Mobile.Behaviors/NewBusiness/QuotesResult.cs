namespace Bellalin.Mobile.Behaviors.NewBusiness
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Models.NewBusinessQuotes;

    /// <summary>
    /// Represents the result of a quotes behavior call
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class QuotesResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QuotesResult"/> class.
        /// </summary>
        /// <param name="quotes">The quotes.</param>
        /// <param name="retrievalState">State of the retrieval.</param>
        /// <param name="principalPolicyHolder">The principal policy holder.</param>
        public QuotesResult(
            IList<QuoteDetail> quotes,
            NewBusinessQuotesRetrievalState retrievalState,
            PrincipalPolicyHolder principalPolicyHolder)
        {
            // The quotes are null, not empty, whenever the state is not Success; holds up to two
            // motor and then up to two home quotes.
            Quotes = quotes;
            RetrievalState = retrievalState;
            PrincipalPolicyHolder = principalPolicyHolder;
        }

        /// <summary>
        /// Gets the quotes.
        /// </summary>
        public IList<QuoteDetail> Quotes { get; }

        /// <summary>
        /// Gets the state of the retrieval.
        /// </summary>
        public NewBusinessQuotesRetrievalState RetrievalState { get; }

        /// <summary>
        /// Gets the principal policy holder.
        /// </summary>
        public PrincipalPolicyHolder PrincipalPolicyHolder { get; }
    }
}
