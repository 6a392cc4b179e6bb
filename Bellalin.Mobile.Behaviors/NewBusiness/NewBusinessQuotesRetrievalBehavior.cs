/*
 * Reads the locally stored new business quotes and shapes them for display; nothing here writes to
 * the repository. GetHighestPriorityQuotes keeps quotes that have a premium, a reference and a
 * start date, are not expired and start today or later. It takes the two earliest motor and the
 * two earliest home quotes, so at most four come back. GetQuote looks up one quote by reference,
 * but only when the stored state is Retrieved. An empty result is reported as Unavailable rather
 * than as an error.
 */
namespace Bellalin.Mobile.Behaviors.NewBusiness
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Bellalin.Mobile.Application.Support.Date;
    using Bellalin.Mobile.Application.Support.Extensions;
    using Bellalin.Mobile.Models.NewBusinessQuotes;
    using Bellalin.Mobile.Models.Results;
    using Bellalin.Mobile.Repositories;

    using Models.Results.Errors;

    /// <summary>
    /// Provides access to new business quotes
    /// </summary>
    public class NewBusinessQuotesRetrievalBehavior : INewBusinessQuotesRetrievalBehavior
    {
        private readonly IBasicRepository<NewBusinessQuotes> _newBusinessQuotesRepository;
        /// <summary>
        /// The current UTC date from this provider is the cut-off that excludes quotes whose policy
        /// would already have started.
        /// </summary>
        private readonly IDateTimeProvider _dateTimeProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="NewBusinessQuotesRetrievalBehavior"/> class.
        /// </summary>
        /// <param name="newBusinessQuotesRepository">The new business quotes repository.</param>
        /// <param name="dateTimeProvider">The date time provider.</param>
        public NewBusinessQuotesRetrievalBehavior(
            IBasicRepository<NewBusinessQuotes> newBusinessQuotesRepository,
            IDateTimeProvider dateTimeProvider)
        {
            _newBusinessQuotesRepository = newBusinessQuotesRepository;
            _dateTimeProvider = dateTimeProvider;
        }
        
        /// <summary>
        /// Gets the highest priority new business quotes
        /// </summary>
        /// <returns>Highest priority quotes for motor and home insurance, where available,
        /// ordered by policy start date with a maximum of two quotes per insurance type
        /// </returns>
        public async Task<Result<QuotesResult>> GetHighestPriorityQuotes()
        {
            var quotes = await _newBusinessQuotesRepository.Get<NewBusinessQuotes>();

            // With nothing stored, the result is Unavailable with no quotes and no policy holder.
            // It is still a successful Result rather than an error.
            return quotes == null ? new Result<QuotesResult>(new QuotesResult(null, NewBusinessQuotesRetrievalState.Unavailable, null)) : GetResultForQuotes(quotes);
        }

        /// <summary>
        /// Gets the quote.
        /// </summary>
        /// <param name="quoteReference">The quote reference.</param>
        /// <returns>Quote for the specified reference</returns>
        public async Task<Result<QuoteResult>> GetQuote(string quoteReference)
        {
            var quotes = await _newBusinessQuotesRepository.Get<NewBusinessQuotes>();

            NewBusinessQuote newBusinessQuote = null;

            // The reference is searched only when the stored state is Retrieved. In any other
            // state the quote is null, but a policy holder is still returned if quotes were
            // stored.
            if (quotes != null 
                && quotes.Quotes.IsNotNullOrEmpty()
                && quotes.RetrievalState == NewBusinessQuotesRetrievalState.Retrieved)
            {
                // Uses ordinal string equality. If two quotes share a reference, the first in
                // stored order wins. No match gives a null Quote rather than an error.
                newBusinessQuote = quotes.Quotes.FirstOrDefault(q => q.QuoteReference == quoteReference);
            }

            return new Result<QuoteResult>(new QuoteResult(newBusinessQuote, quotes?.PrincipalPolicyHolder));
        }

        private static QuoteDetail ConvertNewBusinessQuoteToQuoteDetail(QuoteType quoteType, NewBusinessQuote newBusinessQuote)
        {
            // AnnualPremium.Value would throw on a missing premium. This is only called for quotes
            // that passed HasSufficientQuoteData.
            return new QuoteDetail(quoteType, newBusinessQuote.AnnualPremium.Value, newBusinessQuote.QuoteReference);
        }


        /// <summary>
        /// All three values are required: the premium and reference feed QuoteDetail, and the start
        /// date drives the filter and the ordering.
        /// </summary>
        private static bool HasSufficientQuoteData(NewBusinessQuote newBusinessQuote)
        {
            return newBusinessQuote.AnnualPremium.HasValue
                && newBusinessQuote.QuoteReference.IsNotNullOrEmpty()
                    && newBusinessQuote.PolicyStartDate.IsNotNullOrEmpty();
        }

        /// <summary>
        /// The time part is dropped so that comparisons are by calendar day. An unparsable date
        /// gives default(DateTime), year 1, which is below any current date, so that quote is
        /// filtered out at 519.
        /// </summary>
        private static System.DateTime ConvertPolicyStartToDateTime(NewBusinessQuote newBusinessQuote)
        {
            return DateTimeValueConverter.TryConvertToDate(
                    newBusinessQuote.PolicyStartDate,
                    DateTimeValueConverterStrings.ShortDateFormatString,
                    out var converted) ? converted.Date : default(System.DateTime);
        }

        private Result<QuotesResult> GetResultForQuotes(NewBusinessQuotes quotes)
        {
            // Any state other than Retrieved is passed through unchanged with no quotes and no
            // policy holder.
            return quotes.RetrievalState == NewBusinessQuotesRetrievalState.Retrieved
                ? GetHighestPriorityQuotesResult(quotes)
                : new Result<QuotesResult>(new QuotesResult(null, quotes.RetrievalState, null));
        }

        private Result<QuotesResult> GetHighestPriorityQuotesResult(NewBusinessQuotes quotes)
        {
            // Read once, so both the motor and the home filters compare against the same day.
            var currentDateTime = _dateTimeProvider.CurrentDateTimeUtc();

            // The comparison uses >=, so a quote starting today is kept. For example, motor quotes
            // starting in 10, 3 and 20 days, plus one expired quote, give the 3-day and 10-day
            // quotes in that order. Quotes that are neither motor nor home are dropped by OfType.
            var orderedPrioritySortableMotorQuotes = new List<MotorNewBusinessQuote>(quotes.Quotes
                .OfType<MotorNewBusinessQuote>()
                .Where(q =>
                    HasSufficientQuoteData(q) &&
                    !q.HasQuoteExpired &&
                    ConvertPolicyStartToDateTime(q) >= currentDateTime.Date)
                .OrderBy(q => ConvertPolicyStartToDateTime(q))
                .Take(2));

            var orderedPrioritySortableHomeQuotes = new List<HomeNewBusinessQuote>(quotes.Quotes
                .OfType<HomeNewBusinessQuote>()
                .Where(q =>
                    HasSufficientQuoteData(q) &&
                    !q.HasQuoteExpired &&
                    ConvertPolicyStartToDateTime(q) >= currentDateTime.Date)
                .OrderBy(q => ConvertPolicyStartToDateTime(q))
                .Take(2));

            // Motor entries are added before home entries, so the list holds up to two motor
            // quotes followed by up to two home quotes.
            var orderedPriorityDistinctQuotes = new List<QuoteDetail>();

            orderedPriorityDistinctQuotes.TryAddRange(
                orderedPrioritySortableMotorQuotes.Select(q => ConvertNewBusinessQuoteToQuoteDetail(QuoteType.Motor, q)));

            orderedPriorityDistinctQuotes.TryAddRange(
                orderedPrioritySortableHomeQuotes.Select(q => ConvertNewBusinessQuoteToQuoteDetail(QuoteType.Home, q)));

            // If every quote was filtered out, the Retrieved state becomes Unavailable and the
            // policy holder is dropped. Callers see the same shape as when nothing is stored.
            var quotesResult = orderedPriorityDistinctQuotes.IsNotNullOrEmpty()
                    ? new QuotesResult(
                        orderedPriorityDistinctQuotes,
                        NewBusinessQuotesRetrievalState.Success,
                        quotes.PrincipalPolicyHolder)
                    : new QuotesResult(
                        null,
                        NewBusinessQuotesRetrievalState.Unavailable,
                        null);

            return new Result<QuotesResult>(quotesResult);
        }
    }
}
