/*
 * Retrieves the highest-priority quotes or one quote by reference, each wrapped in Result.
 */
using Bellalin.Mobile.Models.Results;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.NewBusiness
{
    public enum QuoteType
    {
        /// <summary>
        /// Unknown is the zero value, so default(QuoteType) is Unknown.
        /// </summary>
        Unknown,
        Home,
        Motor
    };

    public interface INewBusinessQuotesRetrievalBehavior
    {
        Task<Result<QuotesResult>> GetHighestPriorityQuotes();

        Task<Result<QuoteResult>> GetQuote(string quoteReference);
    }
}
