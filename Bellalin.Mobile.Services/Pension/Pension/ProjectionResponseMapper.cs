/*
 * Turns a deserialized ProjectionResponse into a successful ServiceResult holding a
 * ProjectionResult.
 */
using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Pension.Model;

namespace Bellalin.Mobile.Services.Pension.Pension
{
    public class ProjectionResponseMapper : IRestServiceResponseMapper<ProjectionResponse, ProjectionResult>
    {
        public ServiceResult<ProjectionResult> Map(ProjectionResponse response)
        {
            // A null response is refused here rather than mapped.
            Throw.IfNull(response, nameof(response));
            // Status is always Success, and the nine values are copied in constructor order: low,
            // mid, high, each as fund value, yearly income, growth rate.
            return new ServiceResult<ProjectionResult>(
                new ProjectionResult(PensionResponseStatus.Success, response.EstimatedFundValueAtRetirementAgeLow,
                    response.EstimatedYearlyRetirementIncomeLow, response.GrowthRateLow,
                    response.EstimatedFundValueAtRetirementAgeMid, response.EstimatedYearlyRetirementIncomeMid,
                    response.GrowthRateMid, response.EstimatedFundValueAtRetirementAgeHigh,
                    response.EstimatedYearlyRetirementIncomeHigh, response.GrowthRateHigh));
        }
    }
}
