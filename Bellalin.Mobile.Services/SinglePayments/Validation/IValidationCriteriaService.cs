using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.SinglePayments.Validation
{
    /// <summary>
    /// Fetches the bank account validation criteria of an account.
    /// </summary>
    public interface IValidationCriteriaService
    {
        Task<ServiceResult<ValidationCriteriaResult>> GetValidationCriteria(string secureAccountNumber, CancellationToken cancellationToken);
    }
}
