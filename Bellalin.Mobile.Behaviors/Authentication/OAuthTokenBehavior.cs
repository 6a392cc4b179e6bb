/*
 * Revokes an OAuth token for a given device and, when that device is the current one, deletes the
 * locally stored refresh token. RevokeToken brackets the work with DeviceRemovalStarted and
 * DeviceRemovalFinished events, and the finished event carries the same boolean the method
 * returns. The local delete happens only after the service reports a successful revoke.
 */
using System;
using System.Reactive.Linq;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Authentication.Logout;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Components.Data.Secure;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Application.Support.Threading;

namespace Bellalin.Mobile.Behaviors.Authentication
{
    public class OAuthTokenBehavior : IOAuthTokenBehavior
    {
        /// <summary>
        /// Key of the secure-storage entry that is deleted when the current device's token is
        /// revoked.
        /// </summary>
        private const string RefreshTokenItemName = "OAuthLoginServiceRefreshToken";
        private readonly IOAuthTokenService _tokenService;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly IBasicRepository<AppUser> _appUserRepository;
        private readonly ISecureStorage _secureStorage;
        private readonly ServerConfiguration _serverConfig;
        private readonly IEventBusPublisher _eventBusPublisher;

        public OAuthTokenBehavior(IOAuthTokenService tokenService, ICancellationTokenSourceProvider cancellationTokenSourceProvider,
            IBasicRepository<AppUser> appUserRepository, ISecureStorage secureStorage, ServerConfiguration serverConfig, IEventBusPublisher eventBusPublisher)
        {
            _tokenService = tokenService;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _appUserRepository = appUserRepository;
            _secureStorage = secureStorage;
            _serverConfig = serverConfig;
            _eventBusPublisher = eventBusPublisher;
        }

        /// <summary>
        /// Uses DefaultTimeoutSeconds for the service call. The finished event is published after a
        /// failed revoke as well, carrying false.
        /// </summary>
        public async Task<bool> RevokeToken(string deviceId, string token)
        {
            _eventBusPublisher.PublishEvent(new DeviceRemovalStartedEvent());
            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds))
            {
                var result = await _tokenService.RevokeToken(deviceId, token, cancellationTokenSource.Token);
                if (result)
                {
                    await RemoveCurrentDeviceTokenIfNecessary(deviceId);
                }

                _eventBusPublisher.PublishEvent(new DeviceRemovalFinishedEvent(result));
                return result;
            }
        }

        /// <summary>
        /// Compares against the stored AppUser's device id. Revoking another device's token leaves
        /// local secure storage untouched.
        /// </summary>
        private async Task RemoveCurrentDeviceTokenIfNecessary(string deviceId)
        {
            var user = await _appUserRepository.Get<AppUser>();
            if (deviceId == user.DeviceId)
            {
                _secureStorage.Delete(RefreshTokenItemName);
            }
        }
    }
}
