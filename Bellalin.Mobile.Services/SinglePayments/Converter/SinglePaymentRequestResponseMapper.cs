/*
 * Maps a single payment request response to its result by HTML-decoding each of its five text
 * fields: destination email, beneficiary, account reference, account number and sort code.
 * Throw.IfNull is called on the response before any field is read.
 */
using System.Net;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.SinglePayments.Models;

namespace Bellalin.Mobile.Services.SinglePayments.Converter
{
    public class SinglePaymentRequestResponseMapper : IRestServiceResponseMapper<SinglePaymentRequestResponse, SinglePaymentRequestResult>
    {
        public ServiceResult<SinglePaymentRequestResult> Map(SinglePaymentRequestResponse response)
        {
            Throw.IfNull(response, nameof(response));

            // Each field is decoded on its own, so a null field stays null and 'A&amp;B' becomes
            // 'A&B'.
            var result = new SinglePaymentRequestResult
            {
                DestinationEmailAddress = WebUtility.HtmlDecode(response.DestinationEmailAddress),
                Beneficiary = WebUtility.HtmlDecode(response.Beneficiary),
                UniqueAccountReference = WebUtility.HtmlDecode(response.UniqueAccountReference),
                AccountNumber = WebUtility.HtmlDecode(response.AccountNumber),
                SortCode = WebUtility.HtmlDecode(response.SortCode)
            };

            return new ServiceResult<SinglePaymentRequestResult>(result);
        }
    }
}
