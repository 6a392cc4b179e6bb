/*
 * Runs the multi-factor authentication section of a settings screen. It loads the user's MFA
 * preference and, when the preference is on, their trusted devices. It then turns the outcome into
 * boolean visibility flags and element view models for the view to bind to. SetUp must run before
 * Refresh, because Refresh executes the three callback commands that SetUp stores and relies on
 * the element view models that SetUp builds. Each Refresh clears every flag, fetches data, then
 * picks one branch of flags: preference shown, connection error, maintenance error or technical
 * error. User taps go out through OnUserEvent, and the trust and remove-device actions call the
 * trusted-device behavior, wait a fixed delay, then run Refresh again with progress shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Behaviors.Authentication.TrustDevice;
using Bellalin.Mobile.Behaviors.Authentication.Verification;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Models.Results.Errors;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Models.TrustDevice;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.ViewModels.Operations.Authentication;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Settings
{
    /// <summary>
    /// Every bindable property has a private setter that goes through SetPropertyIfChanged from the
    /// base class, so state can only change from inside this class: through SetUp, Refresh,
    /// ResetDisplayFlags or the command handlers.
    /// </summary>
    public class MfaSettingsChildViewModel : BaseChildViewModel, IMfaSettingsChildViewModel
    {
        /// <summary>
        /// 5000 ms, so five seconds, waited after a successful add or remove before Refresh(true).
        /// The progress popup opened by ShowProgress is not dismissed before the wait, so it stays
        /// up for at least that long.
        /// </summary>
        private const int TrustedDevicesListRefreshDelayInMs = 5000;
        /// <summary>
        /// Passed as dataContext to the links view models below, one for the settings message and
        /// one for the connection-error message.
        /// </summary>
        private const string LabelHowItWorksIdentifier = "LabelHowItWorks";
        private const string LabelTryAgainIdentifier = "LabelTryAgain";
        /// <summary>
        /// Names of embedded images passed to ImageData with ImageSource.Embedded.
        /// </summary>
        private const string HowItWorksImageName = "mfa_activation_prompt";
        private const string ErrorImageName = "mfa_activation_error";
        /// <summary>
        /// Used twice: by TrustThisDeviceImageViewModel and by the bare TrustThisDeviceImageData.
        /// </summary>
        private const string TrustThisDevicesImageName = "trust_this_device";
        private const string TrustedDevicesListErrorImageName = "trusted_devices_error";
        /// <summary>
        /// dataContext given to the trust-this-device button.
        /// </summary>
        private const string TrustThisDeviceIdentifier = "TrustThisDevice";

        private readonly IMfaResources _mfaResources;
        private readonly ISimplePopupPresenter _simplePopupPresenter;
        private readonly IMfaBehavior _mfaBehavior;
        private readonly ITrustedDeviceBehavior _trustedDeviceBehavior;
        private readonly IMfaAlerts _mfaAlerts;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ITrustedDeviceListItemViewModelFactory _trustedDeviceListItemViewModelFactory;

        /// <summary>
        /// Raw image data exposed next to the element view models, for bindings that take ImageData
        /// directly instead of an ElementImageViewModel.
        /// </summary>
        private ImageData _trustThisDeviceImageData;
        private ImageData _trustedDevicesListErrorImageData;

        private bool _showMfaPreference;
        private bool _showChangeNumber;
        private bool _showMfaPreferenceConnectionError;
        private bool _showMfaPreferenceTechnicalError;
        private bool _showMfaPreferenceServerUnderMaintenanceError;
        private bool _showTrustThisDevice;
        private bool _showTrustThisDeviceSmall;
        private bool _showTrustedDevicesListHeading;
        private bool _showTrustedDevicesList;
        /// <summary>
        /// Null until a Refresh finds at least one trusted device, and set back to null by every
        /// ResetDisplayFlags.
        /// </summary>
        private IList<TrustedDeviceListItemViewModel> _trustedDevices;
        private bool _showTrustedDevicesListError;

        private ElementLinksViewModel _connectionErrorTryAgainMessageViewModel;
        private ElementImageViewModel _errorImageViewModel;
        private ElementLinksViewModel _settingsMessageViewModel;
        private ElementSwitchInputViewModel _switchInputViewModel;
        private ElementTextViewModel _changeNumberTextViewModel;
        private ElementDividerViewModel _changeNumberDividerViewModel;
        private ElementActionViewModel _changeNumberActionViewModel;
        private ElementImageViewModel _trustThisDeviceImageViewModel;
        private ElementActionViewModel _trustThisDeviceButtonViewModel;

        /// <summary>
        /// Stored only by SetUp. Refresh calls Execute on one of these with no null check, so
        /// calling Refresh before SetUp would throw a NullReferenceException.
        /// </summary>
        private ICommand _refreshSuccessCallbackCommand;
        private ICommand _refreshConnectionErrorCallbackCommand;
        private ICommand _refreshTechnicalErrorCallbackCommand;

        /// <summary>
        /// Only stores the dependencies. No element view model exists until SetUp runs.
        /// </summary>
        public MfaSettingsChildViewModel(
            IMfaResources mfaResources,
            ISimplePopupPresenter simplePopupPresenter,
            IMfaBehavior mfaBehavior,
            ITrustedDeviceBehavior trustedDeviceBehavior,
            IMfaAlerts mfaAlerts,
            IDeviceInfo deviceInfo,
            ITrustedDeviceListItemViewModelFactory trustedDeviceListItemViewModelFactory)
        {
            _mfaResources = mfaResources;
            _simplePopupPresenter = simplePopupPresenter;
            _mfaBehavior = mfaBehavior;
            _trustedDeviceBehavior = trustedDeviceBehavior;
            _mfaAlerts = mfaAlerts;
            _deviceInfo = deviceInfo;
            _trustedDeviceListItemViewModelFactory = trustedDeviceListItemViewModelFactory;
        }

        /// <summary>
        /// Raised by InvokeOnUserEvent for each tracked user action. The null-conditional invoke
        /// means an event with no subscribers is simply dropped.
        /// </summary>
        public event MfaSettingsEventHandler OnUserEvent;

        /// <summary>
        /// True only after a Refresh whose preference call returned data, whether or not MFA is on.
        /// </summary>
        public bool ShowMfaPreference
        {
            get => _showMfaPreference;
            private set => SetPropertyIfChanged(ref _showMfaPreference, value);
        }

        public bool ShowChangeNumber
        {
            get => _showChangeNumber;
            private set => SetPropertyIfChanged(ref _showChangeNumber, value);
        }

        public bool ShowMfaPreferenceConnectionError
        {
            get => _showMfaPreferenceConnectionError;
            private set => SetPropertyIfChanged(ref _showMfaPreferenceConnectionError, value);
        }

        public bool ShowMfaPreferenceTechnicalError
        {
            get => _showMfaPreferenceTechnicalError;
            private set => SetPropertyIfChanged(ref _showMfaPreferenceTechnicalError, value);
        }

        public bool ShowMfaPreferenceServerUnderMaintenanceError
        {
            get => _showMfaPreferenceServerUnderMaintenanceError;
            private set => SetPropertyIfChanged(ref _showMfaPreferenceServerUnderMaintenanceError, value);
        }

        /// <summary>
        /// Large prompt, shown when MFA is on and the trusted-device list loaded but came back
        /// empty.
        /// </summary>
        public bool ShowTrustThisDevice
        {
            get => _showTrustThisDevice;
            private set => SetPropertyIfChanged(ref _showTrustThisDevice, value);
        }

        /// <summary>
        /// Compact prompt, shown when the list is non-empty and none of its entries has this
        /// device's TrustedDeviceId.
        /// </summary>
        public bool ShowTrustThisDeviceSmall
        {
            get => _showTrustThisDeviceSmall;
            private set => SetPropertyIfChanged(ref _showTrustThisDeviceSmall, value);
        }

        public bool ShowTrustedDevicesListHeading
        {
            get => _showTrustedDevicesListHeading;
            private set => SetPropertyIfChanged(ref _showTrustedDevicesListHeading, value);
        }

        public bool ShowTrustedDevicesList
        {
            get => _showTrustedDevicesList;
            private set => SetPropertyIfChanged(ref _showTrustedDevicesList, value);
        }

        public IList<TrustedDeviceListItemViewModel> TrustedDevices
        {
            get => _trustedDevices;
            private set => SetPropertyIfChanged(ref _trustedDevices, value);
        }

        /// <summary>
        /// Set when MFA is on but the trusted-device call returned no data. It is shown together
        /// with the list heading and never together with the list itself.
        /// </summary>
        public bool ShowTrustedDevicesListError
        {
            get => _showTrustedDevicesListError;
            private set => SetPropertyIfChanged(ref _showTrustedDevicesListError, value);
        }

        /// <summary>
        /// These text properties read straight from the resources on every get and have no backing
        /// field, so no change notification is raised for them.
        /// </summary>
        public string ConnectionErrorHeading => _mfaResources.SettingsConnectionErrorHeading;

        public ElementLinksViewModel ConnectionErrorTryAgainMessageViewModel
        {
            get => _connectionErrorTryAgainMessageViewModel;
            private set => SetPropertyIfChanged(ref _connectionErrorTryAgainMessageViewModel, value);
        }

        public string TechnicalErrorHeading => _mfaResources.SettingsTechnicalErrorHeading;

        public string TechnicalErrorBody => _mfaResources.SettingsTechnicalErrorBody;

        public string TrustedDevicesHeading => _mfaResources.TrustThisDeviceHeading;

        public string TrustedDevicesSubHeading => _mfaResources.TrustThisDeviceSubHeading;

        public string TrustedDevicesListErrorHeading => _mfaResources.TrustedDevicesListErrorHeading;

        public string TrustedDevicesListErrorSubHeading => _mfaResources.TrustedDevicesListErrorSubHeading;

        public ElementImageViewModel TrustThisDeviceImageViewModel
        {
            get => _trustThisDeviceImageViewModel;
            private set => SetPropertyIfChanged(ref _trustThisDeviceImageViewModel, value);
        }

        public ElementImageViewModel ErrorImageViewModel
        {
            get => _errorImageViewModel;
            private set => SetPropertyIfChanged(ref _errorImageViewModel, value);
        }

        public ElementLinksViewModel SettingsMessageViewModel
        {
            get => _settingsMessageViewModel;
            private set => SetPropertyIfChanged(ref _settingsMessageViewModel, value);
        }

        public ElementSwitchInputViewModel SwitchInputViewModel
        {
            get => _switchInputViewModel;
            private set => SetPropertyIfChanged(ref _switchInputViewModel, value);
        }

        public ElementTextViewModel ChangeNumberTextViewModel
        {
            get => _changeNumberTextViewModel;
            private set => SetPropertyIfChanged(ref _changeNumberTextViewModel, value);
        }

        public ElementDividerViewModel ChangeNumberDividerViewModel
        {
            get => _changeNumberDividerViewModel;
            private set => SetPropertyIfChanged(ref _changeNumberDividerViewModel, value);
        }

        public ElementActionViewModel ChangeNumberActionViewModel
        {
            get => _changeNumberActionViewModel;
            private set => SetPropertyIfChanged(ref _changeNumberActionViewModel, value);
        }

        public ElementActionViewModel TrustThisDeviceButtonViewModel
        {
            get => _trustThisDeviceButtonViewModel;
            private set => SetPropertyIfChanged(ref _trustThisDeviceButtonViewModel, value);
        }

        public ImageData TrustThisDeviceImageData
        {
            get => _trustThisDeviceImageData;
            private set => SetPropertyIfChanged(ref _trustThisDeviceImageData, value);
        }

        public ImageData TrustedDevicesListErrorImageData
        {
            get => _trustedDevicesListErrorImageData;
            private set => SetPropertyIfChanged(ref _trustedDevicesListErrorImageData , value);
        }

        /// <summary>
        /// Stores the callbacks, then builds every element view model with placeholder content,
        /// such as the switch off and the change-number text formatted with an empty string, so
        /// bindings have objects before the first Refresh. Calling it again replaces all of them.
        /// The alerts get the popup presenter last, because TrustThisDeviceCommand and
        /// RemoveTrustedDevice use those alerts.
        /// </summary>
        public void SetUp(ICommand refreshSuccessCallbackCommand, ICommand refreshConnectionErrorCallbackCommand, ICommand refreshTechnicalErrorCallbackCommand)
        {
            _refreshSuccessCallbackCommand = refreshSuccessCallbackCommand;
            _refreshConnectionErrorCallbackCommand = refreshConnectionErrorCallbackCommand;
            _refreshTechnicalErrorCallbackCommand = refreshTechnicalErrorCallbackCommand;

            SetUpErrorImage();
            SetUpConnectionErrorTryAgainMessage();
            SetUpSettingsMessage();
            SetUpSwitchInput(false);
            SetUpChangeNumberText(string.Empty);
            SetUpChangeNumberDivider();
            SetUpChangeNumberAction();
            SetUpTrustThisDeviceImage();
            SetUpTrustThisDeviceButton();
            SetUpTrustThisDeviceImageData();
            SetUpTrustedDevicesListErrorImageData();
            _mfaAlerts.Setup(_simplePopupPresenter);
        }

        /// <summary>
        /// Reports the result through one of the SetUp callbacks: success, connection error, or the
        /// technical-error callback, which serves both maintenance and other failures. It is called
        /// with updateProgress true from the trust and remove flows, and with the default false
        /// from the retry link.
        /// </summary>
        public async Task Refresh(bool updateProgress = false)
        {
            // Clearing first hides whatever the last Refresh showed, such as an old device list,
            // while the new calls are in progress.
            ResetDisplayFlags();

            if (updateProgress)
            {
                await _simplePopupPresenter.ShowProgressAsync(_mfaResources.LoadingSettings);
            }

            var getMfaPreferenceResult = await _mfaBehavior.GetMfaPreference();
            // The switch counts as on only when the preference is MobilePhone, the factor with a
            // contact number. Any other preference, or a failed call with null ResultData, reads as off.
            var isMfaEnabled = getMfaPreferenceResult.ResultData?.Preference == MfaPreference.MobilePhone;

            // The trusted-device call is made only when MFA is on. Otherwise the result stays null
            // and the device branch below is never entered.
            Result<GetTrustedDeviceResult> getTrustedDevicesResult;
            if (isMfaEnabled)
            {
                getTrustedDevicesResult = await _trustedDeviceBehavior.GetTrustedDevices();
            }
            else
            {
                getTrustedDevicesResult = null;
            }

            // Runs whether or not this call showed progress itself.
            await _simplePopupPresenter.DismissProgressAsync();

            // Data is tested before Error, so a result carrying both is treated as success.
            if (getMfaPreferenceResult.ResultData != null)
            {
                ShowMfaPreference = true;
                ShowMfaPreferenceConnectionError = false;
                ShowMfaPreferenceTechnicalError = false;
                ShowMfaPreferenceServerUnderMaintenanceError = false;
                // Replaces the switch view model with a new one holding the loaded state rather
                // than changing the old one. This is also where the off placeholder from SetUp
                // gets its real value.
                SetUpSwitchInput(isMfaEnabled);

                if (isMfaEnabled)
                {
                    ShowChangeNumber = true;
                    // FactorContactDetail is inserted into the SettingsChangeNumberFormat resource
                    // with string.Format.
                    SetUpChangeNumberText(getMfaPreferenceResult.ResultData.FactorContactDetail);

                    // A failed trusted-device fetch does not affect the preference display. Only
                    // the list area switches to its heading plus error state.
                    if (getTrustedDevicesResult?.ResultData != null)
                    {
                        if (getTrustedDevicesResult.ResultData.TrustedDevices.Any())
                        {
                            // Example: the list holds ids A and B. If this device's
                            // TrustedDeviceId is B, the flag is true and ShowTrustThisDeviceSmall
                            // becomes false. If it is C, the flag is false and the compact prompt
                            // appears above the list.
                            var showTrustThisDeviceButton =
                                getTrustedDevicesResult.ResultData.TrustedDevices.Any(x =>
                                    x.TrustedDeviceId == _deviceInfo.TrustedDeviceId);

                            // Each item gets a command that takes a string, which
                            // ShowRemoveTrustedDeviceConfirmation treats as the id of the device
                            // to remove.
                            TrustedDevices =
                                _trustedDeviceListItemViewModelFactory.Create(
                                    getTrustedDevicesResult.ResultData.TrustedDevices, new NonMvvmCrossAsyncCommand<string>(ShowRemoveTrustedDeviceConfirmation));

                            ShowTrustThisDeviceSmall = !showTrustThisDeviceButton;
                            ShowTrustedDevicesListHeading = true;
                            ShowTrustedDevicesList = true;
                        }
                        else
                        {
                            // Empty list: only the large prompt is shown, with no heading and no
                            // list.
                            ShowTrustThisDevice = true;
                        }
                    }
                    else
                    {
                        ShowTrustedDevicesListHeading = true;
                        ShowTrustedDevicesListError = true;
                    }
                }

                // Runs on every successful preference load, including when MFA is off.
                _refreshSuccessCallbackCommand.Execute(null);
            }
            else if (getMfaPreferenceResult.Error is ConnectionError)
            {
                ShowMfaPreference = false;
                ShowChangeNumber = false;
                ShowMfaPreferenceConnectionError = true;
                ShowMfaPreferenceTechnicalError = false;

                _refreshConnectionErrorCallbackCommand.Execute(null);
            }
            else if (getMfaPreferenceResult.Error is ServerUnderMaintenanceError)
            {
                ShowMfaPreference = false;
                ShowChangeNumber = false;
                ShowMfaPreferenceConnectionError = false;
                ShowMfaPreferenceTechnicalError = false;
                ShowMfaPreferenceServerUnderMaintenanceError = true;

                _refreshTechnicalErrorCallbackCommand.Execute(null);
            }
            else
            {
                ShowMfaPreference = false;
                ShowChangeNumber = false;
                ShowMfaPreferenceConnectionError = false;
                ShowMfaPreferenceTechnicalError = true;

                _refreshTechnicalErrorCallbackCommand.Execute(null);
            }
        }

        /// <summary>
        /// Hides every section so the view does not show stale state when it comes back; the next
        /// Refresh sets the flags again.
        /// </summary>
        public void ViewIsNoLongerVisible()
        {
            ResetDisplayFlags();
        }

        /// <summary>
        /// Clears all ten visibility flags and the device list. It does not touch the element view
        /// models, so the switch and change-number text keep their last content until Refresh
        /// replaces them.
        /// </summary>
        private void ResetDisplayFlags()
        {
            ShowMfaPreference = false;
            ShowChangeNumber = false;
            ShowMfaPreferenceConnectionError = false;
            ShowMfaPreferenceTechnicalError = false;
            ShowMfaPreferenceServerUnderMaintenanceError = false;
            ShowTrustThisDevice = false;
            ShowTrustThisDeviceSmall = false;
            ShowTrustedDevicesListHeading = false;
            ShowTrustedDevicesList = false;
            TrustedDevices = null;
            ShowTrustedDevicesListError = false;
        }

        /// <summary>
        /// One small error image shared by the error states the view draws.
        /// </summary>
        private void SetUpErrorImage()
        {
            ErrorImageViewModel = new ElementImageViewModel(
                new ImageData(ImageSource.Embedded, ErrorImageName),
                size: ImageSize.Small,
                elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.XLarge));
        }

        /// <summary>
        /// The connection-error body is shown centred, with the try-again link attached through
        /// linkedElementActions.
        /// </summary>
        private void SetUpConnectionErrorTryAgainMessage()
        {
            var linkedElementActions = CreateConnectionErrorTryAgainCommand();
            var messageText = _mfaResources.SettingsConnectionErrorBody;
            var isHighContrast = false;
            ElementTextStyle? style = ElementTextStyle.Body;

            ConnectionErrorTryAgainMessageViewModel = new ElementLinksViewModel(
                linkedElementActions,
                messageText,
                isHighContrast,
                elementMargins: ElementMargins.ExternalNoneExternalExternal(),
                style: style,
                dataContext: LabelTryAgainIdentifier,
                alignment :Alignment.Center);
        }

        /// <summary>
        /// A single-entry list that pairs the try-again link label with the command to run when it
        /// is tapped.
        /// </summary>
        private List<KeyValuePair<string, IAsyncCommand>> CreateConnectionErrorTryAgainCommand()
        {
            return new List<KeyValuePair<string, IAsyncCommand>>()
            {
                new KeyValuePair<string, IAsyncCommand>(
                    _mfaResources.SettingsConnectionErrorTryAgain,
                    new NonMvvmCrossAsyncCommand(ConnectionErrorTryAgainCommand))
            };
        }

        private void InvokeOnUserEvent(MfaSettingsEventType eventType)
        {
            OnUserEvent?.Invoke(this, new MfaSettingsEventArgs(eventType));
        }

        /// <summary>
        /// Reports the tap, then reloads without the progress popup, because Refresh is called with
        /// updateProgress false.
        /// </summary>
        private async Task ConnectionErrorTryAgainCommand()
        {
            InvokeOnUserEvent(MfaSettingsEventType.ConnectionErrorRetryTapped);
            await Refresh();
        }

        /// <summary>
        /// The message is the why-MFA text, a space, then the HowItWorks string. The same
        /// HowItWorks string is also the key of the single link, so the link label matches the end
        /// of the message.
        /// </summary>
        private void SetUpSettingsMessage()
        {
            var linkedElementActions = CreateHowItWorksCommand();
            var messageText = _mfaResources.MfaSettingsWhyMfa + " " + _mfaResources.HowItWorks;
            var isHighContrast = true;
            ElementTextStyle? style = ElementTextStyle.Body;

            SettingsMessageViewModel = new ElementLinksViewModel(
                linkedElementActions,
                messageText,
                isHighContrast,
                elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.Large, ElementMargin.Medium, ElementMargin.Medium),
                style: style,
                dataContext: LabelHowItWorksIdentifier);
        }

        private List<KeyValuePair<string, IAsyncCommand>> CreateHowItWorksCommand()
        {
            return new List<KeyValuePair<string, IAsyncCommand>>()
            {
                new KeyValuePair<string, IAsyncCommand>(
                    _mfaResources.HowItWorks,
                    new NonMvvmCrossAsyncCommand(HowItWorksCommand))
            };
        }

        /// <summary>
        /// Builds a popup of two title-and-body pairs followed by an image. It can be cancelled,
        /// and its Close button has a null command. Showing the alert is not awaited, so the method
        /// returns a completed task.
        /// </summary>
        private Task HowItWorksCommand()
        {
            InvokeOnUserEvent(MfaSettingsEventType.HowItWorksTapped);

            var alertViewModel = new ElementBasedAlertViewModel()
            {
                ElementViewModels = new List<ElementViewModel>
                {
                    new ElementTextViewModel(_mfaResources.HowItWorks, ElementTextStyle.Title, elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.Large, ElementMargin.Medium, ElementMargin.None)),
                    new ElementTextViewModel(_mfaResources.HowItWorksPopupBody, ElementTextStyle.Body, elementMargins: ElementMargins.ExternalInternalExternalNone()),
                    new ElementTextViewModel(_mfaResources.WhyMfaHeader, ElementTextStyle.SmallTitle, elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.Large, ElementMargin.Medium, ElementMargin.None)),
                    new ElementTextViewModel(_mfaResources.WhyMfaBody, ElementTextStyle.Body, elementMargins: ElementMargins.ExternalInternalExternalNone()),
                    new ElementImageViewModel(
                        new ImageData(ImageSource.Embedded, HowItWorksImageName),
                        size: ImageSize.Small,
                        elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.None, ElementMargin.Medium, ElementMargin.Medium))
                },
                IsCancelable = true,
                NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Close, null)
            };
            
            _simplePopupPresenter.ShowElementBasedAlert(alertViewModel);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Called with false from SetUp and with the loaded state from Refresh. Each call builds a
        /// new view model wired to TwoStepVerificationToggled.
        /// </summary>
        private void SetUpSwitchInput(bool switchState)
        {
            SwitchInputViewModel = new ElementSwitchInputViewModel(
                _mfaResources.MfaSettingsTitle,
                switchState,
                TwoStepVerificationToggled);
        }

        /// <summary>
        /// Only reports which way the switch moved. No behavior call is made here to change the
        /// preference. A null isEnabled matches neither branch and reports nothing.
        /// </summary>
        private Task TwoStepVerificationToggled(ElementSwitchInputViewModel elementSwitchInputViewModel, bool? isEnabled)
        {
            if (isEnabled == true)
            {
                InvokeOnUserEvent(MfaSettingsEventType.MfaSwitchEnabled);
            }
            else if (isEnabled == false)
            {
                InvokeOnUserEvent(MfaSettingsEventType.MfaSwitchDisabled);
            }
            
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called with string.Empty from SetUp and with the loaded contact detail from Refresh.
        /// </summary>
        private void SetUpChangeNumberText(string factorContactDetail)
        {
            ChangeNumberTextViewModel = new ElementTextViewModel(
                string.Format(_mfaResources.SettingsChangeNumberFormat, factorContactDetail));
        }

        private void SetUpChangeNumberDivider()
        {
            ChangeNumberDividerViewModel = new ElementDividerViewModel(
                elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.None, ElementMargin.None, ElementMargin.None));
        }

        /// <summary>
        /// The action is shown as inline text with the common Change label; its context id is null.
        /// </summary>
        private void SetUpChangeNumberAction()
        {
            const string contextId = null;

            ChangeNumberActionViewModel = new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<string>(ChangeNumberCommand),
                CallToActionStyleType.InlineText,
                CommonStrings.Change,
                contextId,
                ElementTextStyle.Body);
        }

        /// <summary>
        /// Ignores its string argument; tapping Change only raises ChangeNumberTapped.
        /// </summary>
        private Task ChangeNumberCommand(string a)
        {
            InvokeOnUserEvent(MfaSettingsEventType.ChangeNumberTapped);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Same image as TrustThisDeviceImageData, in medium size rather than the small size used
        /// for the error images.
        /// </summary>
        private void SetUpTrustThisDeviceImage()
        {
            TrustThisDeviceImageViewModel = new ElementImageViewModel(
                new ImageData(ImageSource.Embedded, TrustThisDevicesImageName),
                size: ImageSize.Medium,
                elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.XLarge));
        }

        private void SetUpTrustedDevicesListErrorImageData()
        {
            TrustedDevicesListErrorImageData = new ImageData(ImageSource.Embedded, TrustedDevicesListErrorImageName);
        }

        private void SetUpTrustThisDeviceImageData()
        {
            TrustThisDeviceImageData = new ImageData(ImageSource.Embedded, TrustThisDevicesImageName);
        }

        /// <summary>
        /// Primary button whose command runs TrustThisDeviceCommand. It has no prepended text and
        /// is tagged with TrustThisDeviceIdentifier.
        /// </summary>
        private void SetUpTrustThisDeviceButton()
        {
            TrustThisDeviceButtonViewModel = new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<string>(TrustThisDeviceCommand),
                CallToActionStyleType.MediumPrimary,
                _mfaResources.TrustThisDeviceButtonTitle,
                prependedText: null,
                textStyle: ElementTextStyle.Body,
                elementMargins: ElementMargins.ExternalNoneExternalExternal(),
                dataContext: TrustThisDeviceIdentifier);
        }

        /// <summary>
        /// Adds this device as trusted. On success it waits, then runs Refresh(true). On failure it
        /// dismisses progress and shows an alert without refreshing, so the current display stays
        /// as it was.
        /// </summary>
        private async Task TrustThisDeviceCommand(string args)
        {
            InvokeOnUserEvent(MfaSettingsEventType.TrustThisDeviceTapped);

            // Progress is shown with empty text before the call. On success it is dismissed only
            // by the later Refresh, not here.
            _simplePopupPresenter.ShowProgress(string.Empty);
            var addTrustedDeviceResult = await _trustedDeviceBehavior.AddTrustedDevice();

            // Success means non-null ResultData. A connection error leads to the connectivity
            // alert, and any other failure leads to the generic server-error alert.
            if (addTrustedDeviceResult.ResultData != null)
            {
                // The server is slow to update the trusted devices, so wait
                // a bit before fetching the updated list.
                await Task.Delay(TrustedDevicesListRefreshDelayInMs);
                await Refresh(true);
            }
            else if (addTrustedDeviceResult.Error is ConnectionError)
            {
                await _simplePopupPresenter.DismissProgressAsync();
                _mfaAlerts.NeedInternetConnectivityAlert();
            }
            else
            {
                await _simplePopupPresenter.DismissProgressAsync();
                _mfaAlerts.ServerErrorAlert(_mfaResources.TechnicalIssue, _mfaResources.TryAgainMessage);
            }
        }

        /// <summary>
        /// Shows a confirmation popup. Its OK and Cancel commands capture trustedDeviceId and
        /// isCurrentDevice as they are now, so the choice applies to the device that was tapped.
        /// </summary>
        private Task ShowRemoveTrustedDeviceConfirmation(string trustedDeviceId)
        {
            InvokeOnUserEvent(MfaSettingsEventType.RemoveTrustedDeviceTapped);

            // Decides both the events reported later and whether the warning below is added.
            var isCurrentDevice = _deviceInfo.TrustedDeviceId == trustedDeviceId;

            var alertViewModel = new ElementBasedAlertViewModel()
            {
                ElementViewModels = new List<ElementViewModel>
                {
                    new ElementTextViewModel(_mfaResources.RemoveTrustedDeviceConfirmationTitle, ElementTextStyle.Title),
                    new ElementTextViewModel(_mfaResources.RemoveTrustedDeviceConfirmationBody, ElementTextStyle.Body),
                },
                PositiveAction = new Tuple<string, IAsyncCommand>(
                    CommonStrings.Ok,
                    new NonMvvmCrossAsyncCommand(() => RemoveTrustedDevice(trustedDeviceId, isCurrentDevice))),
                NegativeAction = new Tuple<string, IAsyncCommand>(
                    CommonStrings.Cancel,
                    new NonMvvmCrossAsyncCommand(() => CancelRemoveTrustedDevice(isCurrentDevice)))
            };

            // The warning goes after the title and body, and only when removing a device other
            // than this one.
            if (!isCurrentDevice)
            {
                alertViewModel.ElementViewModels.Add(
                    new ElementContextualStatusLabelViewModel(
                        ContextualStatus.Alert,
                        _mfaResources.RemoveTrustedDeviceConfirmationWarning,
                        ElementTextStyle.Italic));
            }

            _simplePopupPresenter.ShowElementBasedAlert(alertViewModel);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Reports a separate confirmation event when the device being removed is this one, shows
        /// progress, then asks the behavior to remove the device by id.
        /// </summary>
        private async Task RemoveTrustedDevice(string trustedDeviceId, bool isCurrentDevice)
        {
            InvokeOnUserEvent(isCurrentDevice ? MfaSettingsEventType.RemoveTrustedDeviceCurrentDeviceConfirmed : MfaSettingsEventType.RemoveTrustedDeviceConfirmed);

            _simplePopupPresenter.ShowProgress(string.Empty);

            var removeTrustedDeviceResult = await _trustedDeviceBehavior.RemoveTrustedDevice(trustedDeviceId);

            // ResultData is a bool here. Only true counts as success. A false result with no
            // ConnectionError ends in the server-error alert.
            if (removeTrustedDeviceResult.ResultData)
            {
                // The server is slow to update the trusted devices, so wait
                // a bit before fetching the updated list.
                await Task.Delay(TrustedDevicesListRefreshDelayInMs);
                await Refresh(true);
            }
            else if (removeTrustedDeviceResult.Error is ConnectionError)
            {
                await _simplePopupPresenter.DismissProgressAsync();
                _mfaAlerts.NeedInternetConnectivityAlert();
            }
            else
            {
                await _simplePopupPresenter.DismissProgressAsync();
                _mfaAlerts.ServerErrorAlert(_mfaResources.TechnicalIssue, _mfaResources.TryAgainMessage);
            }
        }

        /// <summary>
        /// Dismissing the confirmation only reports the event; nothing is called on the behavior.
        /// </summary>
        private Task CancelRemoveTrustedDevice(bool isCurrentDevice)
        {
            InvokeOnUserEvent(isCurrentDevice ? MfaSettingsEventType.RemoveTrustedDeviceCurrentDeviceDismissed : MfaSettingsEventType.RemoveTrustedDeviceDismissed);

            return Task.CompletedTask;
        }
    }
}
