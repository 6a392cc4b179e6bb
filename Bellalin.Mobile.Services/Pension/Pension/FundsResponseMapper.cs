/*
 * Maps a funds response into a successful service result with its funds, investment approach and
 * fund-allocation edit flag.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Pension.Model;

namespace Bellalin.Mobile.Services.Pension.Pension
{
    public class FundsResponseMapper : IRestServiceResponseMapper<FundsResponse, FundsResult>
    {
        public ServiceResult<FundsResult> Map(FundsResponse response)
        {
            Throw.IfNull(response, nameof(response));
            // The status is always Success here. The three response values are passed through
            // unchanged, so their argument order must match the FundsResult constructor.
            var fundsResult = new FundsResult(PensionResponseStatus.Success, response.Funds,response.InvestmentApproach, response.AllowFundsAllocationEdit);
            return new ServiceResult<FundsResult>(fundsResult);
        }
    }
}
