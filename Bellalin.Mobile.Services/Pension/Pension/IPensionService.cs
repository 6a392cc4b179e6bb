/*
 * Declares the pension reads and the beneficiary update. Every member takes securePolicyNumber, so
 * callers pass that value rather than the plain policy number.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Services.Pension.Model;

namespace Bellalin.Mobile.Services.Pension.Pension
{
    /// <summary>
    /// Reads a pension policy, its components, funds and beneficiaries, and updates its beneficiaries.
    /// </summary>
    public interface IPensionService
    {
        Task<ServiceResult<BeneficiariesResult>> GetBeneficiariesAsync(string securePolicyNumber, CancellationToken cancellationToken);

        /// <summary>
        /// Returns the non-generic ServiceResult, which carries no result data.
        /// </summary>
        Task<ServiceResult> UpdateBeneficiariesAsync(IList<Beneficiaries> beneficiaries, string securePolicyNumber, CancellationToken cancellationToken);

        Task<ServiceResult<FundsResult>> GetFundsAsync(string securePolicyNumber, CancellationToken cancellationToken);

        Task<ServiceResult<PensionResult>> GetPensionAsync(string securePolicyNumber, CancellationToken cancellationToken);

        /// <summary>
        /// startDate is optional and is null when the caller omits it.
        /// </summary>
        Task<ServiceResult<PensionComponentsResult>> GetComponentsAsync(string securePolicyNumber, CancellationToken cancellationToken, DateTime? startDate = null);
    }
}
