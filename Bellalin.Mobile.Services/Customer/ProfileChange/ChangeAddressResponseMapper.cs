/*
 * Wraps the boolean reply of an address change in a ChangeAddressResult, so that true or false
 * becomes a successful ServiceResult whose Success flag holds that value.
 */
using Bellalin.Mobile.Services.Customer.ProfileChange.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Customer.ProfileChange
{
    public class ChangeAddressResponseMapper : IRestServiceResponseMapper<bool, ChangeAddressResult>
    {
        public ServiceResult<ChangeAddressResult> Map(bool response)
        {
            var result = new ChangeAddressResult(response);

            return new ServiceResult<ChangeAddressResult>(result);
        }
    }
}
