/*
 * Declares the contract for the MFA settings child view model and the event types it reports. Show
 * flags cover the preference switch, change number, connection error, technical error,
 * trust-this-device and trusted device list sections. Element view models, headings and images
 * supply the content for those sections. User actions surface through OnUserEvent, with the action
 * identified by MfaSettingsEventType.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Bellalin.Mobile.Models.TrustDevice;
using Bellalin.Mobile.Presentation;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Support.Details;

namespace Bellalin.Mobile.ViewModels.Settings
{
    /// <summary>
    /// This is a dedicated delegate, so handlers receive MfaSettingsEventArgs directly as their
    /// second parameter.
    /// </summary>
    public delegate void MfaSettingsEventHandler(object sender, MfaSettingsEventArgs e);

    /// <summary>
    /// The members without initializers are numbered from 0, HowItWorksTapped, to 10,
    /// DoNotRemoveCurrentDevice. The last four names are aliases, so RemoveTrustedDeviceConfirmed
    /// equals RemoveOtherDevice at 7, and the rest match 8, 9 and 10.
    /// </summary>
    public enum MfaSettingsEventType
    {
        HowItWorksTapped,
        ConnectionErrorRetryTapped,
        MfaSwitchEnabled,
        MfaSwitchDisabled,
        ChangeNumberTapped,
        TrustThisDeviceTapped,
        RemoveTrustedDeviceTapped,
        RemoveOtherDevice,
        DoNotRemoveOtherDevice,
        RemoveCurrentDevice,
        DoNotRemoveCurrentDevice,
        /// <summary>
        /// Because each alias shares a value, a switch may list only one name of each pair.
        /// Enum.ToString on 7 is not guaranteed to return either particular name.
        /// </summary>
        RemoveTrustedDeviceConfirmed = RemoveOtherDevice,
        RemoveTrustedDeviceDismissed = DoNotRemoveOtherDevice,
        RemoveTrustedDeviceCurrentDeviceConfirmed = RemoveCurrentDevice,
        RemoveTrustedDeviceCurrentDeviceDismissed = DoNotRemoveCurrentDevice,
    }

    public interface IMfaSettingsChildViewModel
    {
        event MfaSettingsEventHandler OnUserEvent;
        bool ShowMfaPreference { get; }
        bool ShowChangeNumber { get; }
        bool ShowMfaPreferenceConnectionError { get; }
        bool ShowMfaPreferenceTechnicalError { get; }
        string ConnectionErrorHeading { get; }
        ElementLinksViewModel ConnectionErrorTryAgainMessageViewModel { get; }
        string TechnicalErrorHeading { get; }
        string TechnicalErrorBody { get; }
        ElementImageViewModel ErrorImageViewModel { get; }
        ElementLinksViewModel SettingsMessageViewModel { get; }
        ElementSwitchInputViewModel SwitchInputViewModel { get; }
        ElementTextViewModel ChangeNumberTextViewModel { get; }
        ElementDividerViewModel ChangeNumberDividerViewModel { get; }
        ElementActionViewModel ChangeNumberActionViewModel { get; }
        ElementActionViewModel TrustThisDeviceButtonViewModel { get; }
        ElementImageViewModel TrustThisDeviceImageViewModel { get; }
        string TrustedDevicesHeading { get; }
        string TrustedDevicesSubHeading { get; }
        bool ShowTrustThisDevice { get; }
        bool ShowTrustThisDeviceSmall { get; }
        bool ShowTrustedDevicesListHeading { get; }
        bool ShowTrustedDevicesList { get; }
        IList<TrustedDeviceListItemViewModel> TrustedDevices { get; }
        string TrustedDevicesListErrorHeading { get; }
        string TrustedDevicesListErrorSubHeading { get; }
        bool ShowTrustedDevicesListError { get; }
		ImageData TrustedDevicesListErrorImageData { get; }
		ImageData TrustThisDeviceImageData { get; }

        /// <summary>
        /// SetUp takes three commands, while Refresh below takes a flag and returns a Task for
        /// callers to await.
        /// </summary>
        void SetUp(ICommand refreshSuccessCallbackCommand, ICommand refreshConnectionErrorCallbackCommand, ICommand refreshTechnicalErrorCallbackCommand);

        /// <summary>
        /// updateProgress defaults to false, so Refresh() with no argument is allowed.
        /// </summary>
        Task Refresh(bool updateProgress = false);

        void ViewIsNoLongerVisible();
    }
}
