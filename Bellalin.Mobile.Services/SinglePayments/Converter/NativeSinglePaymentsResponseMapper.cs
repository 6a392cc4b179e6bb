using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Payment;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.SinglePayments.Models;

namespace Bellalin.Mobile.Services.SinglePayments.Converter
{
    /// <summary>
    /// Maps a native single payment response to a make payment result
    /// </summary>
    public class NativeSinglePaymentsResponseMapper: IRestServiceResponseMapper<NativeSinglePaymentResponse, MakePaymentResult>
    {
        /// <summary>
        /// Implementation of the map function to map a NativeSinglePaymentResponse to a MakePaymentResult
        /// </summary>
        /// <param name="response">The native single payment response object</param>
        /// <returns>Returns a make payment result</returns>
        public ServiceResult<MakePaymentResult> Map(NativeSinglePaymentResponse response)
        {
            // A null response throws instead of producing an empty result.
            Throw.IfNull(response, nameof(response));
            // The status and payment details are passed through unchanged.
            return new ServiceResult<MakePaymentResult>(new MakePaymentResult
            {
                SinglePaymentStatus = response.SinglePaymentStatus,
                PaymentResponse = response.PaymentResponse
            });
        }
    }
}
