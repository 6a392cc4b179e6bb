/*
 * Drives the help panel shown when an address cannot be found, offering two support phone lines
 * whose texts, numbers and opening hours all come from the support details provider. SetUp fills
 * the header, creates the two tap commands and wraps each number and its hours in element view
 * models. A tap raises a primary or secondary UserEvent and asks the confirmation dialer to call
 * that number, unless the device is a Windows desktop, where nothing happens. The dialer gets a
 * shared result command, which raises CallUsTappedTag for any result except Canceled.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.ViewModels.Support.ConfirmationDialer;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.ViewModels.Resources.Profile;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.Models;

namespace Bellalin.Mobile.ViewModels.Profile.Help
{
    public class CantFindAddressChildViewModel : BaseChildViewModel, ICantFindAddressChildViewModel
    {
        /// <summary>
        /// Created once in the constructor and reused in every call model, so both phone lines
        /// report their outcome through the same HandleCallResultCommand.
        /// </summary>
        private readonly IAsyncCommand<ConfirmationDialerResult> _callResultCommand;
        private readonly ICantFindAddressSupportDetailsProvider _cantFindAddressSupportDetailsProvider;
        private readonly IConfirmationDialer _confirmationDialer;
        private readonly IDeviceInfo _deviceInfo;

        public CantFindAddressChildViewModel(ICantFindAddressSupportDetailsProvider cantFindMyAddressSupportDetailsProvider,
                                             IConfirmationDialer confirmationDialer,
                                             IDeviceInfo deviceInfo)
        {
            _cantFindAddressSupportDetailsProvider = cantFindMyAddressSupportDetailsProvider;
            _confirmationDialer = confirmationDialer;
            _callResultCommand = new NonMvvmCrossAsyncCommand<ConfirmationDialerResult>(HandleCallResultCommand);
            _deviceInfo = deviceInfo;
        }

        public event EventHandler<CantFindAddressUserEventType> UserEvent;

        /// <summary>
        /// Null until SetUp runs; the same instance is handed to
        /// PrimaryElementDetailsActionViewModel.
        /// </summary>
        public IAsyncCommand<string> PrimaryCallTappedAsyncCommand { get; private set; }

        public string HeaderText { get; private set; }

        public string PrimarySupportLocationText { get; private set; }

        public string SecondarySupportLocationText { get; private set; }

        public IAsyncCommand<string> SecondaryCallTappedAsyncCommand { get; private set; }

        public ElementDetailsActionViewModel PrimaryElementDetailsActionViewModel { get; private set; }

        public ElementDetailsActionViewModel SecondaryElementDetailsActionViewModel { get; private set; }

        public ElementOpenHoursViewModel PrimaryOpenDatesAndTimesViewModel { get; private set; }

        public ElementOpenHoursViewModel SecondaryOpenDatesAndTimesViewModel { get; private set; }

        public void SetUp()
        {
            HeaderText = CantFindAddressStrings.IfYourAddressIsNotListedMessage;
            // The commands must be assigned before the detail view models below, which take them
            // as constructor arguments; moving these lines after them would pass null commands.
            PrimaryCallTappedAsyncCommand = new NonMvvmCrossAsyncCommand<string>(HandlePrimaryCallAsync);
            SecondaryCallTappedAsyncCommand = new NonMvvmCrossAsyncCommand<string>(HandleSecondaryCallAsync);

            PrimarySupportLocationText = _cantFindAddressSupportDetailsProvider.PrimarySupportLocationText;
            SecondarySupportLocationText = _cantFindAddressSupportDetailsProvider.SecondarySupportLocationText;

            PrimaryElementDetailsActionViewModel = new ElementDetailsActionViewModel(PrimaryCallTappedAsyncCommand,
                                                                                     _cantFindAddressSupportDetailsProvider.PrimarySupportPhoneNumber,
                                                                                     null,
                                                                                     ElementTextStyle.PhoneNumberPrimary,
                                                                                     DetailsActionStyleType.Inline, ElementMargins.ExternalNone());

            SecondaryElementDetailsActionViewModel = new ElementDetailsActionViewModel(SecondaryCallTappedAsyncCommand,
                                                                                       _cantFindAddressSupportDetailsProvider.SecondarySupportPhoneNumber,
                                                                                       null,
                                                                                       ElementTextStyle.PhoneNumberPrimary,
                                                                                       DetailsActionStyleType.Inline, ElementMargins.ExternalNone());

            // Opening hours are read from the provider once here, so the view shows whatever the
            // provider held when SetUp ran.
            PrimaryOpenDatesAndTimesViewModel = new ElementOpenHoursViewModel(_cantFindAddressSupportDetailsProvider.PrimaryOpenDatesAndTimes);
            SecondaryOpenDatesAndTimesViewModel = new ElementOpenHoursViewModel(_cantFindAddressSupportDetailsProvider.SecondaryOpenDatesAndTimes);
        }

        /// <summary>
        /// Receives the dialer's outcome: Canceled ends silently, while every other result raises
        /// CallUsTappedTag, so one tap can raise a dialler event and then this one as well.
        /// </summary>
        private Task HandleCallResultCommand(ConfirmationDialerResult arg)
        {
            if (arg == ConfirmationDialerResult.Canceled)
                return Task.CompletedTask;

            UserEvent?.Invoke(this, CantFindAddressUserEventType.CallUsTappedTag);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Reads the primary number from the provider at tap time rather than reusing the value
        /// captured for display in SetUp.
        /// </summary>
        private Task HandlePrimaryCallAsync(string s)
        {
            if (CanCall())
            {
                UserEvent?.Invoke(this, CantFindAddressUserEventType.PrimaryPhoneDiallerTapped);
                ShowCallConfirmPopUp(_cantFindAddressSupportDetailsProvider.PrimarySupportPhoneNumber);
            }

            return Task.CompletedTask;
        }

        private bool CanCall()
        {
            // False only for the pair Desktop idiom and Windows platform: a non-desktop Windows
            // device or a desktop on another platform both return true, and on a Windows desktop a
            // tap neither raises an event nor dials.
            return !(_deviceInfo.DeviceIdiom == DeviceIdiom.Desktop && _deviceInfo.Platform == Platform.Windows);
        }

        /// <summary>
        /// Same flow as the primary handler, but raises SecondaryPhoneDiallerTapped and dials the
        /// secondary number.
        /// </summary>
        private Task HandleSecondaryCallAsync(string s)
        {
            if (CanCall())
            {
                UserEvent?.Invoke(this, CantFindAddressUserEventType.SecondaryPhoneDiallerTapped);
                ShowCallConfirmPopUp(_cantFindAddressSupportDetailsProvider.SecondarySupportPhoneNumber);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Builds a fresh call model for each tap, carrying the number and the shared result
        /// command, then hands it to the dialer.
        /// </summary>
        private void ShowCallConfirmPopUp(string phoneNumber)
        {
            var confirmationDialerCallModel = new ConfirmationDialerCallModel
            {
                PhoneNumber = phoneNumber,
                CallResultCommand = _callResultCommand
            };

            _confirmationDialer.Dial(confirmationDialerCallModel);
        }
    }
}
