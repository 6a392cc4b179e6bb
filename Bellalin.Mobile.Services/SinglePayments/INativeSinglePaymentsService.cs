/*
 * Defines the single-payment call, which returns its payment outcome wrapped in a service result.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Services.SinglePayments.Models;
using Bellalin.Mobile.Models.Payment;

namespace Bellalin.Mobile.Services.SinglePayments
{
    /// <summary>
    /// Makes a single payment into a policy.
    /// </summary>
    public interface INativeSinglePaymentsService
    {
        /// <summary>
        /// Takes a timeout and a retry configuration, where the other service calls here take a
        /// cancellation token.
        /// </summary>
        Task<ServiceResult<MakePaymentResult>> MakeSinglePayment(string securePolicyNumber, SinglePaymentRequest singlePaymentRequest, int timeout, RetryConfiguration retryConfiguration);
    }
}
