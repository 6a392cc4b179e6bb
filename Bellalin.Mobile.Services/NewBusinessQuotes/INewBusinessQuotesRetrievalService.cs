using Bellalin.Mobile.Services.NewBusinessQuotes.Models;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.NewBusinessQuotes
{
    /// <summary>
    /// Fetches the customer's new insurance quotes.
    /// </summary>
    public interface INewBusinessQuotesRetrievalService
    {
        Task<ServiceResult<NewBusinessQuotesRetrievalResult>> RetrieveNewBusinessQuotes(CancellationToken token);
    }
}
