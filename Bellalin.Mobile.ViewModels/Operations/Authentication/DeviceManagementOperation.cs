/*
 * Builds a device-management screen showing the device model with its platform and OS version, a
 * remove-device button and an info text. The button only calls the model's OnConfirmRemoveDevice.
 * RemoveDevice is a separate public method: it reads the stored refresh token and user, revokes
 * the token for that user's device id and disables biometrics. It then reports the revocation
 * result to OnDeviceRemovalFinished and returns it. CreateElementSections must be called first,
 * because it stores the model used by the button, the removal-started handler and RemoveDevice.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Behaviors.Authentication;
using Bellalin.Mobile.Behaviors.Biometrics;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class DeviceManagementOperation :  BaseViewModelOperation, IDeviceManagementOperation
    {
        private const string RemoveDeviceIdentifier = "ButtonRemoveDevice";

        private readonly IDeviceInfo _deviceInfo;
        private readonly IOAuthTokenBehavior _tokenBehavior;
        private readonly IBasicRepository<AppUser> _appUserRepository;
        private readonly IBasicRepository<RefreshToken> _tokenRepository;
        private readonly IDeviceManagementResources _resources;
        private readonly IBiometricsBehavior _biometricsBehavior;

        private DeviceManagementOperationModel _context;

        public DeviceManagementOperation(IDeviceInfo deviceInfo, IOAuthTokenBehavior tokenBehavior, IBiometricsBehavior biometricsBehavior, IBasicRepository<AppUser> appUserRepository, IBasicRepository<RefreshToken> tokenRepository, IDeviceManagementResources deviceManagementResources)
        {
            _deviceInfo = deviceInfo;
            _tokenBehavior = tokenBehavior;
            _appUserRepository = appUserRepository;
            _tokenRepository = tokenRepository;
            _resources = deviceManagementResources;
            _biometricsBehavior = biometricsBehavior;
        }

        public IList<ElementSectionViewModel> CreateElementSections(DeviceManagementOperationModel context)
        {
            _context = context;
            
            // The subscription is decided here. If OnDeviceRemovalStarted is null at this moment,
            // setting it later connects nothing.
            ConnectRemovalStartedToCallback();

            return new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    SectionKey = 0,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            Elements = new List<ElementViewModel>
                            {
                                new ElementDeviceViewModel(_deviceInfo.DeviceModel, GetOsVersion(), true, new ElementMargins(ElementMargin.None, ElementMargin.None)),
                                new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(ConfirmRemoveDeviceAction), CallToActionStyleType.Action, _resources.RemoveDevice, null, ElementTextStyle.ActionMain, new ElementMargins(ElementMargin.None, ElementMargin.None), 
                                    RemoveDeviceIdentifier),
                                new ElementDividerViewModel(),
                                new ElementTextViewModel(_resources.RemoveDeviceInfo, ElementTextStyle.ActionMain, new ElementMargins(ElementMargin.L, ElementMargin.L), Alignment.Left)
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Revokes first, then disables biometrics (with true) whether or not the revocation
        /// succeeded. Only after both does it notify the model, and it returns the same flag it
        /// passed to the callback.
        /// </summary>
        public async Task<bool> RemoveDevice()
        {
            var token = await _tokenRepository.Get<RefreshToken>();

            var user = await _appUserRepository.Get<AppUser>();

            var tokenRevoked = await _tokenBehavior.RevokeToken(user.DeviceId, token.Token);
            
            await _biometricsBehavior.DisableBiometrics(true);

            // If no model has been stored, the finished callback is skipped but the result is
            // still returned.
            await TaskUtils.SafelyExtractTask(() => _context?.OnDeviceRemovalFinished(tokenRevoked));
            return tokenRevoked;
        }

        private void ConnectRemovalStartedToCallback()
        {
            // The handler awaits the model's delegate each time a DeviceRemovalStartedEvent is
            // published.
            if (_context.OnDeviceRemovalStarted != null)
            {
                this.SubscribeToEvent<DeviceRemovalStartedEvent>(async evt => { await _context.OnDeviceRemovalStarted(); });
            }
        }

        /// <summary>
        /// The button's string argument is ignored; the removal itself is left to the model's
        /// confirmation delegate.
        /// </summary>
        private Task ConfirmRemoveDeviceAction(string a) => _context.OnConfirmRemoveDevice();

        /// <summary>
        /// For example, platform "Android" and OS version "14" give "Android 14".
        /// </summary>
        private string GetOsVersion() => $"{_deviceInfo.Platform} {_deviceInfo.OsVersion}";
    }
}
