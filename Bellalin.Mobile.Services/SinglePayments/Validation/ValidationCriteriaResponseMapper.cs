/*
 * Map throws on a null response and otherwise wraps a new ValidationCriteriaResult whose
 * ValidationCriteria is built by copying all seven values one to one. It does no conversion or
 * range checking, so whatever the reply held, including zeros for absent members, reaches the
 * criteria unchanged.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.SinglePayments.Validation
{
    public class ValidationCriteriaResponseMapper : IRestServiceResponseMapper<ValidationCriteriaResponse, ValidationCriteriaResult>
    {
        public ServiceResult<ValidationCriteriaResult> Map(ValidationCriteriaResponse response)
        {
            Throw.IfNull(response, nameof(response));

            return new ServiceResult<ValidationCriteriaResult>(new ValidationCriteriaResult
            {
                ValidationCriteria = MapValidationCriteria(response)
            });
        }

        /// <summary>
        /// A member added to ValidationCriteriaResponse needs a matching assignment here, or its
        /// value never reaches ValidationCriteria.
        /// </summary>
        private static ValidationCriteria MapValidationCriteria(ValidationCriteriaResponse response)
        {
            return new ValidationCriteria
            {
                EmployedMaximumPaymentAmount = response.EmployedMaximumPaymentAmount,
                UnemployedMaximumPaymentAmount = response.UnemployedMaximumPaymentAmount,
                TaxReliefPercentage = response.TaxReliefPercentage,
                MinimumSalaryAmount = response.MinimumSalaryAmount,
                MinimumPaymentAmount = response.MinimumPaymentAmount,
                AccountNameMaximumCharacters = response.AccountNameMaximumCharacters,
                AccountNameMinimumCharacters = response.AccountNameMinimumCharacters
            };
        }
    }
}
