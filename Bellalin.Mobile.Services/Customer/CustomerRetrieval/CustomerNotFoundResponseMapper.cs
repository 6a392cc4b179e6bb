/*
 * Turns a customer-not-found reply into a retrieval result. A guest gets a result with no customer
 * and the error status for unsupported guests, and any other not-found reply is raised as an
 * invalid-status failure.
 */
using System.Net;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Response;

namespace Bellalin.Mobile.Services.Customer.CustomerRetrieval
{
    public class CustomerNotFoundResponseMapper : IRestServiceResponseMapper<CustomerNotFoundResponse, CustomerRetrievalResult>
    {
        public ServiceResult<CustomerRetrievalResult> Map(CustomerNotFoundResponse response)
        {
            // A non-guest 404 throws and yields no result, so the caller sees a NotFound status
            // failure.
            if (!response.IsGuest)
            {
                throw new ResponseProcessorException("No user details found", ResponseProcessorFailureReason.InvalidStatusCode, HttpStatusCode.NotFound);
            }
            
            var retrievalResult = new CustomerRetrievalResult(null, ErrorStatus.GuestUsersNotSupported);
            return new ServiceResult<CustomerRetrievalResult>(retrievalResult);
        }
    }
}
