/*
 * Declares one asynchronous acceptance call returning a ServiceResult.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.Motor.Models;

namespace Bellalin.Mobile.Services.Motor.Quote
{
    /// <summary>
    /// Accepts a mid-term adjustment quote.
    /// </summary>
    public interface IMtaQuoteAcceptanceService
    {
        /// <summary>
        /// The policy number and the quote sequence number together say which quote to accept.
        /// </summary>
        Task<ServiceResult<MtaQuoteAcceptanceResult>> AcceptMtaQuote(string policyNumber, string quoteSequenceNumber, CancellationToken cancellationToken);
    }
}
