/*
 * Turns a list of trusted devices into display rows for the settings screen. Create compares each
 * device's id with the id this device reports and picks a phone or desktop icon. It hides country
 * and last-login details on the current device, formats the last-login time, and builds a remove
 * action around the shared removal command. The current device's row is moved to the front, while
 * the other rows keep their input order.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Models.TrustDevice;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Settings
{
    public class TrustedDeviceListItemViewModelFactory : ITrustedDeviceListItemViewModelFactory
    {
        /// <summary>
        /// DeviceType is compared with this value using case-sensitive string equality, so any
        /// other value, including null or a lowercase spelling, gets the desktop icon.
        /// </summary>
        private const string TrustedDeviceTypeMobile = "MOBILE";
        private const string TrustedDeviceTypeMobileImageName = "icon_trusted_device_type_phone";
        private const string TrustedDeviceTypeDesktopImageName = "icon_trusted_device_type_desktop";

        private readonly IDeviceInfo _deviceInfo;
        private readonly IMfaResources _mfaResources;

        public TrustedDeviceListItemViewModelFactory(IDeviceInfo deviceInfo, IMfaResources mfaResources)
        {
            _deviceInfo = deviceInfo;
            _mfaResources = mfaResources;
        }

        public IList<TrustedDeviceListItemViewModel> Create(IList<TrustedDevice> trustedDevices, IAsyncCommand<string> removeTrustedDeviceCommand)
        {
            Throw.IfNull(trustedDevices, nameof(trustedDevices));
            Throw.IfNull(removeTrustedDeviceCommand, nameof(removeTrustedDeviceCommand));

            var trustedDeviceListItemViewModels = new List<TrustedDeviceListItemViewModel>();

            // The id is read once before the loop, so every device is compared with the same
            // value.
            var currentTrustedDeviceId = _deviceInfo.TrustedDeviceId;

            if (trustedDevices != null)
            {
                foreach (var trustedDevice in trustedDevices)
                {
                    var isCurrentDevice = currentTrustedDeviceId == trustedDevice.TrustedDeviceId;
                    var deviceTypeIconName = trustedDevice.DeviceType == TrustedDeviceTypeMobile
                        ? TrustedDeviceTypeMobileImageName : TrustedDeviceTypeDesktopImageName;
                    
                    // These details are shown only for other devices, and only when the value is
                    // non-empty.
                    var showCountryCode = !isCurrentDevice && !string.IsNullOrEmpty(trustedDevice.CountryCode);
                    var showLastLogin = !isCurrentDevice && !string.IsNullOrEmpty(trustedDevice.LastLoginTime);

                    var lastLoginText = string.Empty;

                    if (showLastLogin)
                    {
                        // The time is parsed with the current culture and re-rendered with the
                        // short date and short time pattern "g". An unparseable string hides the
                        // line instead of showing raw text, and lastLoginText stays empty.
                        if (System.DateTime.TryParse(trustedDevice.LastLoginTime, out var lastLoginTime))
                        {
                            lastLoginText = string.Format(_mfaResources.TrustedDevicesListLastLoginFormat, lastLoginTime.ToString("g"));
                        } 
                        else
                        {
                            showLastLogin = false;
                        }
                    }

                    // Each row gets its own action object but the same removal command, with the
                    // device's TrustedDeviceId passed as the last argument.
                    var removeButtonActionViewModel = new ElementActionViewModel(
                        removeTrustedDeviceCommand,
                        CallToActionStyleType.Tertiary,
                        _mfaResources.TrustedDevicesListRemoveButton,
                        null,
                        Presentation.Elements.ElementTextStyle.LightUnderlinePurpleLink,
                        null,
                        trustedDevice.TrustedDeviceId);

                    var trustedDeviceListItemViewModel = new TrustedDeviceListItemViewModel(
                        trustedDevice.TrustedDeviceId,
                        isCurrentDevice,
                        deviceTypeIconName,
                        trustedDevice.Os,
                        trustedDevice.Browser,
                        showCountryCode,
                        trustedDevice.CountryCode,
                        showLastLogin,
                        lastLoginText,
                        removeButtonActionViewModel,
                        _mfaResources.TrustedDevicesListCurrentDeviceLabel);

                    // For example, input A, B, C with B as the current device yields B, A, C. If
                    // several rows match the current id, each one is inserted at index 0, so the
                    // last of them ends up first.
                    if (isCurrentDevice)
                    {
                        trustedDeviceListItemViewModels.Insert(0, trustedDeviceListItemViewModel);
                    }
                    else
                    {
                        trustedDeviceListItemViewModels.Add(trustedDeviceListItemViewModel);
                    }
                }    
            }

            return trustedDeviceListItemViewModels;
        }
    }
}
