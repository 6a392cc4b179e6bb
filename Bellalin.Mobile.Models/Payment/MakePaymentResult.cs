/*
 * Mutable outcome of a payment attempt, holding a single payment status and the payment response.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Payment
{
    [ExcludeFromCodeCoverage]
    public class MakePaymentResult
    {
        public SinglePaymentStatus SinglePaymentStatus { get; set; }
        public PaymentResponse PaymentResponse { get; set; }
    }
}
