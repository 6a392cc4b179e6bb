using Bellalin.Mobile.Services.Customer.Models;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Customer.PolicySupport
{
    /// <summary>
    /// Fetches the support details for a policy and product.
    /// </summary>
    public interface IPolicySupportService
    {
        Task<ServiceResult<PolicySupportResult>> GetPolicySupportAsync(string securePolicyNumber, string productCode, CancellationToken cancellationToken);
    }
}
