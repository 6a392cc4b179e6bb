/*
 * Holds two mappers that each turn a pension REST response into a successful ServiceResult.
 * PensionResponseMapper copies the currency, contributions, tax relief, third-party payments and
 * value changes into a Pension model. PensionsComponentResponseMapper copies the paid-in amounts
 * into a PensionComponent. Both throw on a null response and never produce an error result.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Pension.Model;

namespace Bellalin.Mobile.Services.Pension.Pension
{
    public class PensionResponseMapper : IRestServiceResponseMapper<PensionResponse, PensionResult>
    {
        public ServiceResult<PensionResult> Map(PensionResponse response)
        {
            Throw.IfNull(response, nameof(response));

            // The fields are passed by position, so reordering them here or in the Pension
            // constructor silently swaps values of the same type.
            var pension = new Models.Pension.Pension(
                response.Currency,
                response.PersonalNetContribution,
                response.PersonalTaxRelief,
                response.ThirdPartyPayments,
                response.TotalValueChangeInLast12Months,
                response.MonthlyValueChangeEntries
            );

            // Success is hard-coded; callers handle failures outside this mapper.
            var pensionResult = new PensionResult(PensionResponseStatus.Success,
                pension);

            return new ServiceResult<PensionResult>(pensionResult);
        }
        
    }

    public class PensionsComponentResponseMapper : IRestServiceResponseMapper<PensionComponentsResponse, PensionComponentsResult>
    {
        public ServiceResult<PensionComponentsResult> Map(PensionComponentsResponse response)
        {
            Throw.IfNull(response, nameof(response));

            // Positional arguments, so the order must match the PensionComponent constructor, with
            // employer, net, other, tax relief, then gross AVC.
            var pensionContributionData = new PensionComponent(
                response.EmployerPaidIn,
                response.NetPaidIn,
                response.Other,
                response.TaxRelief,
                response.GrossAvcPaidIn
            );


            // Success is hard-coded here as well; the mapper only wraps the component in a result.
            var pensionsComponentResult = new PensionComponentsResult(PensionResponseStatus.Success,
                pensionContributionData);

            return new ServiceResult<PensionComponentsResult>(pensionsComponentResult);
        }

    }
}
