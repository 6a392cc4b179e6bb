/*
 * Fetches support details for a policy number asynchronously, wrapped in Result, with a
 * CancellationToken that has no default.
 */
using Bellalin.Mobile.Models.Results;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Support
{
    public interface IPolicySupportBehavior
    {
        Task<Result<PolicySupportResult>> GetPolicySupportDetails(string policyNumber, CancellationToken cancellationToken);
    }
}
