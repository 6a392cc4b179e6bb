using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.SinglePayments.Models;

namespace Bellalin.Mobile.Services.SinglePayments
{
    /// <summary>
    /// Fetches the payment details for a single payment request.
    /// </summary>
    public interface ISinglePaymentRequestService
    {
        Task<ServiceResult<SinglePaymentRequestResult>> GetPaymentDetails(string securePolicyNumber, SinglePaymentRequest singlePaymentRequest, CancellationToken cancellationToken);
    }
}
