/*
 * Turns a policy support response into a successful service result that carries its phone number
 * and support times, after rejecting a null response.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Customer.PolicySupport
{
    public class PolicySupportResponseMapper : IRestServiceResponseMapper<PolicySupportResponse, PolicySupportResult>
    {
        public ServiceResult<PolicySupportResult> Map(PolicySupportResponse response)
        {
            // A null response throws before any field is read.
            Throw.IfNull(response, nameof(response));

            return new ServiceResult<PolicySupportResult>(new PolicySupportResult(response.PhoneNumber, response.SupportTimes));
        }
    }
}
