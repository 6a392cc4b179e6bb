/*
 * Builds a PaymentRequest synchronously from an idempotent key and a provider data string.
 */
using Bellalin.Mobile.Models.Payment;

namespace Bellalin.Mobile.Behaviors.Payment
{
    public interface IPaymentRequestCreator
    {
        PaymentRequest CreateRequest(string idempotentKey, string paymentServiceProviderData);
    }
}
