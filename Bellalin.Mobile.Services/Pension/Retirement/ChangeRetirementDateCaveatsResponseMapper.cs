/*
 * Copies each caveat field of a change-retirement-date response one to one into a result object
 * and wraps it in a service result. This lets the REST layer hand callers a domain type instead of
 * the wire response.
 */
namespace Bellalin.Mobile.Services.Pension.Retirement
{
    using Bellalin.Mobile.Application.Support.Error.Exception;
    using Bellalin.Mobile.Services.Http.Response;
    using Bellalin.Mobile.Services.Pension.Model;

    public class ChangeRetirementDateCaveatsResponseMapper : IRestServiceResponseMapper<ChangeRetirementDateCaveatsResponse, ChangeRetirementDateCaveatsResult>
    {
        public ServiceResult<ChangeRetirementDateCaveatsResult> Map(ChangeRetirementDateCaveatsResponse response)
        {
            // The null guard runs before any field is read.
            Throw.IfNull(response, nameof(response));

            // No field is transformed or validated, so the minimum and maximum retirement ages
            // pass through exactly as received.
            var result = new ChangeRetirementDateCaveatsResult
            {
                CurrentDateTime = response.CurrentDateTime,
                RetirementAgeMin = response.RetirementAgeMin,
                RetirementAgeMax = response.RetirementAgeMax,
                Approach = response.Approach,
                FundGroupWithProfits = response.FundGroupWithProfits,
                HasPremiumWaiver = response.HasPremiumWaiver,
                HasIndividualPersonalPension = response.HasIndividualPersonalPension
            };
            return new ServiceResult<ChangeRetirementDateCaveatsResult>(result);
        }
    }
}
