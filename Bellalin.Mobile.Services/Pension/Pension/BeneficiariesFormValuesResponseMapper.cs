using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Pension.Model;

namespace Bellalin.Mobile.Services.Pension.Pension
{
    /// <summary>
    ///     Concrete implementation of <see cref="IRestServiceResponseMapper{TResponse,TResult}" /> that converts
    ///     <see cref="BeneficiariesFormValuesResponse" /> objects to <see cref="BeneficiariesFormValuesResult" />.
    /// </summary>
    public class BeneficiariesFormValuesResponseMapper :
        IRestServiceResponseMapper<BeneficiariesFormValuesResponse, BeneficiariesFormValuesResult>
    {
        /// <summary>
        ///     Maps the given <see cref="BeneficiariesFormValuesResponse" /> to a
        ///     <see cref="BeneficiariesFormValuesResult" /> object wrapped in a <see cref="ServiceResult{T}" /> object.
        /// </summary>
        /// <param name="response">
        ///     A single <see cref="BeneficiariesFormValuesResponse" /> object.
        /// </param>
        /// <returns>
        ///     A <see cref="ServiceResult{T}" /> with a value of <see cref="BeneficiariesFormValuesResult" />.
        /// </returns>
        public ServiceResult<BeneficiariesFormValuesResult> Map(BeneficiariesFormValuesResponse response)
        {
            // A null response throws instead of mapping to an error result; a non-null response
            // always maps to a success status.
            Throw.IfNull(response, nameof(response));

            // The relationship, title and country lists are passed on unchanged, so any null or
            // empty list from the response reaches the result as it is.
            return new ServiceResult<BeneficiariesFormValuesResult>
                   (
                       new BeneficiariesFormValuesResult(
                           PensionResponseStatus.Success,
                           response.Relationships,
                           response.Titles,
                           response.Countries)
                   );
        }
    }
}
