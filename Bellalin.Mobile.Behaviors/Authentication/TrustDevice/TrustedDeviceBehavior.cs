/*
 * Wraps the trusted-device service calls for adding, listing and removing trusted devices, and
 * turns each service response into a domain Result. Every method follows the same pattern. It gets
 * a cancellation token source from the provider, awaits the service call with its token, then
 * either wraps the returned data or passes the service error through the error mapper. No state is
 * kept between calls, so the methods can be called in any order.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Errors;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Models.TrustDevice;
using Bellalin.Mobile.Services.Authentication.TrustDevice;
using Bellalin.Mobile.Services.Authentication.TrustDevice.Models;

namespace Bellalin.Mobile.Behaviors.Authentication.TrustDevice
{
    public class TrustedDeviceBehavior : ITrustedDeviceBehavior
    {
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly ITrustedDeviceService _trustedDeviceService;
        private readonly IServiceToDomainErrorMapper _serviceToDomainErrorMapper;
        private readonly ServerConfiguration _serverConfig;

        public TrustedDeviceBehavior(ICancellationTokenSourceProvider cancellationTokenSourceProvider, ITrustedDeviceService trustedDeviceService, IServiceToDomainErrorMapper serviceToDomainErrorMapper, ServerConfiguration serverConfig)
        {
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _trustedDeviceService = trustedDeviceService;
            _serviceToDomainErrorMapper = serviceToDomainErrorMapper;
            _serverConfig = serverConfig;
        }

        public async Task<Result<AddTrustedDeviceResult>> AddTrustedDevice()
        {
            // The token source comes from the provider, and the using block disposes it once the
            // service call has completed and the result has been built.
            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource())
            {
                var addTrustedDeviceServiceResult = await _trustedDeviceService.AddTrustedDevice(cancellationTokenSource.Token);

                // A non-null ResultData is taken as success, and only its TrustToken is carried
                // into the domain result.
                if (addTrustedDeviceServiceResult.ResultData != null)
                {
                    var addTrustedDevice = new AddTrustedDeviceResult(addTrustedDeviceServiceResult.ResultData.TrustToken);

                    return new Result<AddTrustedDeviceResult>(addTrustedDevice);
                }
                else
                {
                    // When there is no data, the service Error is converted by the mapper, so
                    // callers receive a domain error instead of the service-layer one.
                    return new Result<AddTrustedDeviceResult>(_serviceToDomainErrorMapper.MapServiceError(addTrustedDeviceServiceResult.Error));
                }
            }
        }

        public async Task<Result<GetTrustedDeviceResult>> GetTrustedDevices()
        {
            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource())
            {
                var getTrustedDeviceServiceResult = await _trustedDeviceService.GetTrustedDevices(cancellationTokenSource.Token);

                if (getTrustedDeviceServiceResult.ResultData != null)
                {
                    // The device collection from the service is passed into the domain result
                    // without filtering.
                    var getTrustedDevice = new GetTrustedDeviceResult(getTrustedDeviceServiceResult.ResultData.TrustedDevices);
                    return new Result<GetTrustedDeviceResult>(getTrustedDevice);
                }
                else
                {
                    return new Result<GetTrustedDeviceResult>(_serviceToDomainErrorMapper.MapServiceError(getTrustedDeviceServiceResult.Error));
                }
            }
        }

        public async Task<Result<bool>> RemoveTrustedDevice(string trustedDeviceId)
        {
            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource())
            {
                var removeTrustedDeviceServiceResult = await _trustedDeviceService.RemoveTrustedDevice(trustedDeviceId, cancellationTokenSource.Token);

                if (removeTrustedDeviceServiceResult.ResultData != null)
                {
                    // The bool is the Status reported by the service, so false here means the call
                    // succeeded but reported false, which is distinct from the error branch below.
                    return new Result<bool>(removeTrustedDeviceServiceResult.ResultData.Status);
                }
                else
                {
                    return new Result<bool>(_serviceToDomainErrorMapper.MapServiceError(removeTrustedDeviceServiceResult.Error));
                }
            }
        }
    }
}
