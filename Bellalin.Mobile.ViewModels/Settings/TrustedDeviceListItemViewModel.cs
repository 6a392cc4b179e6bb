/*
 * Holds one trusted-device row for display; every value is fixed at construction and none changes
 * afterwards. TrustedDeviceListItemViewModelFactory fills it, taking the title from the OS and the
 * subtitle from the browser, and setting both the country code flag and the last-login flag to
 * false for the current device.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Settings
{
    [ExcludeFromCodeCoverage]
    public class TrustedDeviceListItemViewModel
    {
        public string TrustedDeviceId { get; }
        public bool IsCurrentDevice { get; }
        public string DeviceTypeIconName { get; }
        public string DeviceTitle { get; }
        public string DeviceSubtitle { get; }
        public bool ShowCountryCode { get; }
        public string CountryCode { get; }
        public bool ShowLastLogin { get; }
        /// <summary>
        /// Holds already-formatted text, which is empty whenever ShowLastLogin is false.
        /// </summary>
        public string LastLogin { get; }
        /// <summary>
        /// The factory gives every row the same removal command and hands this row's
        /// TrustedDeviceId to the action as its last argument.
        /// </summary>
        public ElementActionViewModel RemoveButtonActionViewModel { get; }
        public string ThisDeviceLabel { get; }

        public TrustedDeviceListItemViewModel(string trustedDeviceId, 
            bool isCurrentDevice,
            string deviceTypeIconName,
            string deviceTitle, 
            string deviceSubtitle, 
            bool showCountryCode, 
            string countryCode, 
            bool showLastLogin, 
            string lastLogin, 
            ElementActionViewModel removeButtonActionViewModel,
            string thisDeviceLabel)
        {
            TrustedDeviceId = trustedDeviceId;
            IsCurrentDevice = isCurrentDevice;
            DeviceTypeIconName = deviceTypeIconName;
            DeviceTitle = deviceTitle;
            DeviceSubtitle = deviceSubtitle;
            ShowCountryCode = showCountryCode;
            CountryCode = countryCode;
            ShowLastLogin = showLastLogin;
            LastLogin = lastLogin;
            RemoveButtonActionViewModel = removeButtonActionViewModel;
            ThisDeviceLabel = thisDeviceLabel;
        }
    }
}
