/*
 * Maps a deserialized quotes reply into a ServiceResult wrapping NewBusinessQuotesRetrievalResult.
 * Only the raw message array is transformed, through the injected customer messages mapper; the
 * quote lists and principal policy holder are handed over as the same references.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.NewBusinessQuotes.Models;
using Bellalin.Mobile.Services.Support.Messages;

namespace Bellalin.Mobile.Services.NewBusinessQuotes
{
    public class NewBusinessQuotesResponseMapper : IRestServiceResponseMapper<NewBusinessQuotesResponse,
        NewBusinessQuotesRetrievalResult>
    {
        private readonly ICustomerMessagesResponseMapper _customerMessagesResponseMapper;

        public NewBusinessQuotesResponseMapper(ICustomerMessagesResponseMapper customerMessagesResponseMapper)
        {
            _customerMessagesResponseMapper = customerMessagesResponseMapper;
        }

        public ServiceResult<NewBusinessQuotesRetrievalResult> Map(NewBusinessQuotesResponse response)
        {
            // Checked first, before Messages is read from the response.
            Throw.IfNull(response, nameof(response));
            // Passes the JArray as it is, which may be null when the reply had no messages.
            var customerMessages = _customerMessagesResponseMapper.MapMessagesResponse(response.Messages);

            var result = new NewBusinessQuotesRetrievalResult(response.MotorQuotes, response.HomeQuotes,
                response.TravelQuotes, response.PrincipalPolicyHolder, customerMessages);
            return new ServiceResult<NewBusinessQuotesRetrievalResult>(result);
        }
    }
}
