/*
 * Offers a single fetch that returns its result, and a batch fetch that reports results through a
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.Customer.Models;

namespace Bellalin.Mobile.Services.Customer.GroupAccountRetrieval
{
    /// <summary>
    /// Fetches group accounts, one or many, by their numbers.
    /// </summary>
    public interface IGroupAccountRetrievalService
    {
        /// <summary>
        /// Takes a single group account number.
        /// </summary>
        Task<ServiceResult<GroupAccountRetrievalResult>> GetGroupAccountAsync(string groupAccountNumber, CancellationToken cancellationToken);

        /// <summary>
        /// The returned Task carries no data; results for the given numbers arrive only through
        /// onResult, each wrapped in its own ServiceResult.
        /// </summary>
        Task GetGroupAccountsAsync(IEnumerable<string> groupAccountNumbers, Action<ServiceResult<GroupAccountRetrievalResult>> onResult, CancellationToken cancellationToken);
    }
}
