/*
 * Lists payment methods for a journey context, amount and journey type, and makes a pension
 * payment, each wrapped in Result.
 */
using Bellalin.Mobile.Models.Payment;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Services.SinglePayments;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Payment
{
    public interface IPaymentBehavior
    {
        Task<Result<GetAvailablePaymentMethodsResult>> GetAvailablePaymentMethods(
            string journeyContext, decimal amount, JourneyRequiringPayment journeyRequiringPayment);

        /// <summary>
        /// Takes an idempotent key, a secure policy number, a provider data string and a
        /// RetryConfiguration from the single payments services.
        /// </summary>
        Task<Result<MakePaymentResult>> MakePensionPayment(string idempotentKey, string securePolicyNumber, 
            string paymentServiceProviderData, RetryConfiguration retryConfiguration);
    }
}
