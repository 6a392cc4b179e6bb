using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.Pension.Model;

namespace Bellalin.Mobile.Services.Pension.Pension
{
    /// <summary>
    /// Fetches the options offered on a policy's beneficiaries form.
    /// </summary>
    public interface IBeneficiariesFormValuesService
    {
        Task<ServiceResult<BeneficiariesFormValuesResult>> GetValues(string securePolicyNumber, CancellationToken cancellationToken);
    }
}
