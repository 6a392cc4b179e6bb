/*
 * Provides pension snapshot reports and the stored list of snapshot-eligible policies.
 * GetSnapshotReport takes its result from the service result cache when one is present. Otherwise
 * it either calls the snapshot service with a configured timeout or, in cached-only mode, makes a
 * NotFound result, and it maps service errors to domain errors. GetSnapshotEligiblePolicies reads
 * the list that the background behavior stored and can narrow it to one workplace arrangement.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Errors;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Cache;
using Bellalin.Mobile.Services.Pension.Model;
using Bellalin.Mobile.Services.Pension.Snapshot;

namespace Bellalin.Mobile.Behaviors.Pensions
{
    public class PensionSnapshotBehavior : IPensionSnapshotBehavior
    {
        private readonly IPensionSnapshotService _pensionSnapshotService;
        private readonly IServiceResultCache _serviceResultCache;
        private readonly ICancellationTokenSourceProvider _tokenSourceProvider;
        private readonly IServiceToDomainErrorMapper _serviceErrorMapper;
        private readonly ServerConfiguration _serverConfig;
        private readonly IBasicRepository<SnapshotEligiblePolicies> _snapshotEligiblePoliciesRepository;

        public PensionSnapshotBehavior(IPensionSnapshotService pensionSnapshotService, IServiceResultCache serviceResultCache,
            ICancellationTokenSourceProvider tokenSourceProvider, IServiceToDomainErrorMapper serviceErrorMapper,
            IBasicRepository<SnapshotEligiblePolicies> snapshotEligiblePoliciesRepository,
            ServerConfiguration serverConfig)
        {
            _pensionSnapshotService = pensionSnapshotService;
            _serviceResultCache = serviceResultCache;
            _tokenSourceProvider = tokenSourceProvider;
            _serviceErrorMapper = serviceErrorMapper;
            _serverConfig = serverConfig;
            _snapshotEligiblePoliciesRepository = snapshotEligiblePoliciesRepository;
        }

        public async Task<Result<PensionSnapshotResult>> GetSnapshotReport(string securePolicyNumber, bool cachedOnly = true)
        {
            // Rejects a null or empty policy number before any cache lookup or network call.
            Throw.IfNullOrEmpty(securePolicyNumber, nameof(securePolicyNumber));

            var serviceResult = await GetServiceResult(securePolicyNumber, cachedOnly);
            Result<PensionSnapshotResult> behaviorResult;

            // A result with data is returned as success even when its status is NotFound, such as
            // the one GetServiceResult makes in cached-only mode.
            if (serviceResult.ResultData != null)
            {
                behaviorResult = new Result<PensionSnapshotResult>(serviceResult.ResultData);
            }
            else
            {
                // Only errored results reach the mapper, which turns the service error into a
                // behavior-level error.
                var behaviorError = _serviceErrorMapper.MapServiceError(serviceResult.Error);
                behaviorResult = new Result<PensionSnapshotResult>(behaviorError);
            }

            return behaviorResult;
        }

        public async Task<SnapshotEligiblePolicies> GetSnapshotEligiblePolicies(string workplaceArrangementCode = null)
        {
            var successfulSyncs = await _snapshotEligiblePoliciesRepository.Get<SnapshotEligiblePolicies>();
            // With no arrangement code, the stored object itself is returned unfiltered.
            if (workplaceArrangementCode.IsNotNullOrEmpty())
            {
                // Matching ignores case under the current culture, and policies without an
                // arrangement code never match. Example: a filter of "abc" keeps a policy with
                // "ABC".
                var filteredSyncs = successfulSyncs.PoliciesEligibleForSnapshot.Where(s =>
                        string.Equals(s.WorkplaceArrangementCode, workplaceArrangementCode,
                            StringComparison.CurrentCultureIgnoreCase))
                    .ToList();
                // A new object wraps the filtered list, so the object read from the repository
                // keeps its full list.
                successfulSyncs = new SnapshotEligiblePolicies() {PoliciesEligibleForSnapshot = filteredSyncs};
            }

            return successfulSyncs;
        }

        private async Task<ServiceResult<PensionSnapshotResult>> GetServiceResult(string securePolicyNumber,
            bool cachedOnly)
        {
            // The key includes the secure policy number, so each policy has its own cached report.
            var cacheKey = $"GetSnapshotReport:{securePolicyNumber}";

            ServiceResult<PensionSnapshotResult> serviceResult;

            // A cached result wins whether cachedOnly is true or false, and it is returned without
            // any network call.
            if (_serviceResultCache.HasResult<PensionSnapshotResult>(cacheKey))
            {
                serviceResult = _serviceResultCache.GetResult<PensionSnapshotResult>(cacheKey);
            }
            else if (!cachedOnly)
            {
                // The timeout comes from server configuration, and the token source is disposed as
                // soon as the service call completes.
                using (var tokenSource =
                    _tokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api
                        .SnapshotRetrievalTimeoutSeconds))
                {
                    serviceResult = await _pensionSnapshotService.GetSnapshotReport(securePolicyNumber, tokenSource.Token);
                }
            }
            else
            {
                // In cached-only mode a cache miss gives a NotFound status with no report rather
                // than an error, so callers see success with NotFound.
                serviceResult =
                    new ServiceResult<PensionSnapshotResult>(
                        new PensionSnapshotResult(PensionSnapshotStatus.NotFound, null));
            }

            return serviceResult;
        }
    }
}
