/*
 * Maps a beneficiaries response into a successful service result carrying the response's
 * beneficiaries.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Pension.Model;

namespace Bellalin.Mobile.Services.Pension.Pension
{
    public class BeneficiariesResponseMapper : IRestServiceResponseMapper<BeneficiariesResponse, BeneficiariesResult>
    {
        public ServiceResult<BeneficiariesResult> Map(BeneficiariesResponse response)
        {
            // A null response throws instead of producing a result.
            Throw.IfNull(response, nameof(response));
            // The status is fixed at Success; this mapper never builds an error result.
            var beneficiariesResult = new BeneficiariesResult(PensionResponseStatus.Success,response.Beneficiaries);
            return new ServiceResult<BeneficiariesResult>(beneficiariesResult);
        }
    }
}
