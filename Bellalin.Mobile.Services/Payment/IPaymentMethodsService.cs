using Bellalin.Mobile.Models.Payment;
using Bellalin.Mobile.Services.Payment.Models;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Payment
{
    /// <summary>
    /// Asks which payment methods apply to a payment journey.
    /// </summary>
    public interface IPaymentMethodsService
    {
        Task<ServiceResult<PaymentMethodsServiceResult>> GetAvailablePaymentMethods(string journeyContext, decimal amount, JourneyRequiringPayment journeyRequiringPayment, CancellationToken cancellationToken);
    }
}
