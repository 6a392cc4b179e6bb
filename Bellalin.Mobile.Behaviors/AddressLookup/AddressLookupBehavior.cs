/*
 * Fetches the addresses for a postcode through the address lookup service, under a timeout taken
 * from the server API configuration. The outcome is wrapped in a Result: on success it holds the
 * service's address list, and on failure it holds the service error translated by the error
 * mapper.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Errors;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.AddressLookup;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.AddressLookup
{
    public class AddressLookupBehavior : IAddressLookupBehavior
    {
        private readonly IAddressLookupService _addressLookupService;
        private readonly IServiceToDomainErrorMapper _serviceErrorMapper;
        private readonly ICancellationTokenSourceProvider _tokenSourceProvider;
        private readonly ServerConfiguration _serverConfig;

        public AddressLookupBehavior(
            IAddressLookupService addressLookupService,
            IServiceToDomainErrorMapper serviceErrorMapper,
            ICancellationTokenSourceProvider tokenSourceProvider,
            ServerConfiguration serverConfig)
        {
            _addressLookupService = addressLookupService;
            _serviceErrorMapper = serviceErrorMapper;
            _tokenSourceProvider = tokenSourceProvider;
            _serverConfig = serverConfig;
        }

        public async Task<Result<IList<Address>>> GetAddresses(string postcode)
        {
            // The token source covers only this one service call. The using block disposes it on
            // whichever branch returns.
            using (CancellationTokenSource tokenSource = _tokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds))
            {
                ServiceResult<AddressLookupResult> serviceResult = await _addressLookupService.GetAddresses(postcode, tokenSource.Token);

                // Any non-null result data counts as success, whatever its address list holds. The
                // error is read only when there is no data.
                if (serviceResult.ResultData != null)
                {
                    return new Result<IList<Address>>(serviceResult.ResultData.Addresses);
                }

                var behaviorError = _serviceErrorMapper.MapServiceError(serviceResult.Error);
                return new Result<IList<Address>>(behaviorError);
            }
        }
    }
}
