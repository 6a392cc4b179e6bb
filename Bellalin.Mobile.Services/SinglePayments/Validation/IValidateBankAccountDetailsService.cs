/*
 * Defines the bank account check, which returns its outcome wrapped in a service result.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.SinglePayments.Validation
{
    /// <summary>
    /// Validates bank account details for a policy.
    /// </summary>
    public interface IValidateBankAccountDetailsService
    {
        /// <summary>
        /// Takes the secure policy number and a request holding the details to check, plus a
        /// cancellation token.
        /// </summary>
        Task<ServiceResult<ValidateBankAccountDetailsResult>> ValidateBankAccountDetails(string securePolicyNumber, ValidateBankAccountDetailsRequest validateBankAccountDetailsRequest, CancellationToken cancellationToken);
    }
}
