/*
 * Offers a single fetch that returns its result, and a batch fetch that hands each result to a
 * callback.
 */
using Bellalin.Mobile.Services.Customer.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Customer.PolicyRetrieval
{
    /// <summary>
    /// Fetches policies, one or many, by their numbers.
    /// </summary>
    public interface IPolicyRetrievalService
    {
        /// <summary>
        /// Takes one policy number and returns its ServiceResult directly.
        /// </summary>
        Task<ServiceResult<PolicyRetrievalResult>> GetPolicyAsync(string policyNumber, CancellationToken cancellationToken);

        /// <summary>
        /// The returned Task carries no data; results for the given numbers arrive only through
        /// onResult.
        /// </summary>
        Task GetPoliciesAsync(IEnumerable<string> policyNumbers, Action<ServiceResult<PolicyRetrievalResult>> onResult, CancellationToken cancellationToken);
    }
}
