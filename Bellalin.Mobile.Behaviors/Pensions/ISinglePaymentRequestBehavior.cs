/*
 * Makes a single payment request for a policy asynchronously and builds SinglePaymentRequest
 * values.
 */
using Bellalin.Mobile.Models.Results;
using System.Threading.Tasks;
using Bellalin.Mobile.Behaviors.Payment;
using Bellalin.Mobile.Services.SinglePayments.Models;

namespace Bellalin.Mobile.Behaviors.Pensions
{
    public interface ISinglePaymentRequestBehavior
    {
        Task<Result> MakeSinglePaymentRequest(string policyNumber);
    }

    public interface ISinglePaymentRequestCreator
    {
        /// <summary>
        /// paymentRequest is optional and is null when omitted; its type is qualified from
        /// Models.Payment.
        /// </summary>
        SinglePaymentRequest CreateRequest(Models.Payment.PaymentRequest paymentRequest = null);
    }
}
