/*
 * Runs the first of two steps for registering a phone number. It builds a form with a step
 * counter, explanatory text, a country and phone-number input and a Next button. The input's
 * callbacks store the chosen country and the typed number in fields and clear any error shown.
 * When Next is pressed, PhoneNumberValidationAction joins the dialing code and the number, checks
 * its type through the formatter and then asks the behavior to generate a factor. The result
 * decides the path: continue via ContinueCommand, show an alert, or show inline error text.
 * CreateElementSections must run before any callback or button press, because it sets the model
 * and the input view model that those callbacks use.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Phone;
using Bellalin.Mobile.Behaviors.Authentication.Verification;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Models.Results.Errors;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;
using Bellalin.Mobile.ViewModels.Support.TelephoneInput;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class MfaActivationStartOperation : BaseViewModelOperation, IElementSectionViewModelOperation<MfaActivationStartOperationModel>
    {
        /// <summary>
        /// Passed to the formatter as the region to use when parsing the joined number.
        /// </summary>
        private const string DefaultRegionCode = "GB";
        private const string ButtonNextIdentifier = "ButtonNext";

        /// <summary>
        /// Preselected in the input and used whenever no country has been chosen.
        /// </summary>
        private static string DefaultCountryName => CountryNames.UnitedKingdom;

        /// <summary>
        /// This field and the input field below are assigned in CreateElementSections. Until that
        /// call they are null, and the handlers would throw if run first.
        /// </summary>
        private MfaActivationStartOperationModel _operationModel;
        private ElementTelephoneInputViewModel _telephoneInputViewModel;
        /// <summary>
        /// Both fields stay null until the user types or picks a country, and the submit action
        /// handles the null country.
        /// </summary>
        private string _phoneNumber;
        private string _countryName;

        private readonly IMfaBehavior _mfaBehavior;
        private readonly IPhoneNumberFormatter _phoneNumberFormatter;
        private readonly IMfaResources _resources;
        private readonly ITelephoneInputHelper _telephoneInputHelper;
        private readonly IMfaAlerts _mfaAlerts;

        public MfaActivationStartOperation(
            IMfaBehavior mfaBehavior,
            IPhoneNumberFormatter phoneNumberFormatter,
            IMfaResources resources,
            ITelephoneInputHelper telephoneInputHelper,
            IMfaAlerts mfaAlerts)
        {
            _mfaBehavior = mfaBehavior;
            _phoneNumberFormatter = phoneNumberFormatter;
            _resources = resources;
            _telephoneInputHelper = telephoneInputHelper;
            _mfaAlerts = mfaAlerts;
        }

        /// <summary>
        /// The input is built before the list is assembled so that the same instance is stored in
        /// the field and added to the section. Later ErrorText changes then reach the element being
        /// displayed. The alerts are also set up with the popup presenter here.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(MfaActivationStartOperationModel context)
        {
            _operationModel = context;

            _telephoneInputViewModel = CreatePhoneInput();

            _mfaAlerts.Setup(_operationModel.SimplePopupPresenter);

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
                                CreateStepCounter(),
                                CreateSecondaryHeader(),
                                CreateBodyCopy(),
                                CreateSubHeader(),
                                _telephoneInputViewModel
                            }
                        }
                    }
                },
                new ElementSectionViewModel
                {
                    SectionKey = 1,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            Elements = new List<ElementViewModel>
                            {
                                CreateNextButton()
                            }
                        }
                    }
                }
            };
        }

        private static ElementStepCounterViewModel CreateStepCounter()
        {
            // Marks this screen as step 1 of 2. The verify screen shows step 2 of the same count.
            return new ElementStepCounterViewModel(
                numberOfSteps: 2,
                currentStep: 1,
                showTrailingDivider: true);
        }

        private ElementTextViewModel CreateSecondaryHeader()
        {
            return new ElementTextViewModel(
                _resources.EnterNumberHeader,
                ElementTextStyle.Title,
                new ElementMargins(3, 3, 3, 0));
        }

        private ElementTextViewModel CreateBodyCopy()
        {
            return new ElementTextViewModel(
                _resources.EnterNumberBody,
                ElementTextStyle.Body,
                new ElementMargins(3, 3, 3, 0));
        }

        private ElementTextViewModel CreateSubHeader()
        {
            return new ElementTextViewModel(
                _resources.MobileNumber,
                ElementTextStyle.Subhead,
                new ElementMargins(3, 4, 3, 2));
        }

        private ElementTelephoneInputViewModel CreatePhoneInput()
        {
            // The input starts with the default country and an empty number. Its two callbacks
            // write into _countryName and _phoneNumber, which are the only values the Next action
            // reads.
            return new ElementTelephoneInputViewModel(
                _telephoneInputHelper.GetCountryAndInternationalDialingCodes(),
                DefaultCountryName,
                string.Empty,
                inputMaskType: InputMaskType.PhoneNumber,
                onSelectedCountryNameSelected: OnSelectedCountryNameSelected,
                onPhoneNumberInput: OnPhoneNumberInput,
                elementMargins: new ElementMargins(3, 0, 3, 0));
        }

        private ElementActionViewModel CreateNextButton()
        {
            return new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<string>(PhoneNumberValidationAction),
                CallToActionStyleType.Primary,
                _resources.Next,
                null,
                ElementTextStyle.Body,
                new ElementMargins(3, 0, 3, 4),
                ButtonNextIdentifier);
        }

        private async Task PhoneNumberValidationAction(string args)
        {
            // With no country chosen, the default applies. Single throws if no entry, or more than
            // one, has that country name as Item1, so the names in the list must be unique and
            // must include the default.
            var countryName = _countryName ?? DefaultCountryName;
            var dialingCode = _telephoneInputHelper.GetCountryAndInternationalDialingCodes().Single(x => x.Item1 == countryName);
            // For example, a dialing code of +44 and the input 7123456789 give "+44 7123456789". A
            // null _phoneNumber concatenates as empty, leaving only the code and the space.
            var dialingCodeAndPhoneNumber = dialingCode.Item2 + " " + _phoneNumber;

            var formattedPhoneNumber = _phoneNumberFormatter.Format(dialingCodeAndPhoneNumber, DefaultRegionCode);

            // Only numbers the formatter classifies as Mobile or FixedLine are accepted. Any other
            // type skips the request and shows the inline error instead.
            var isValidPhoneNumber = formattedPhoneNumber.Type == PhoneNumberType.Mobile || formattedPhoneNumber.Type == PhoneNumberType.FixedLine;

            if (isValidPhoneNumber)
            {
                // The progress popup is dismissed before the result is inspected, so alerts and
                // navigation are not shown beneath it.
                _operationModel.SimplePopupPresenter.ShowProgress(string.Empty);

                var result = await _mfaBehavior.GenerateFactorForPhoneNumber(formattedPhoneNumber.Number);

                await _operationModel.SimplePopupPresenter.DismissProgressAsync();

                // Any earlier inline error is cleared once a request has been made, whatever the
                // outcome.
                _telephoneInputViewModel.ErrorText = null;

                // A null ResultData gives a null status and falls into default, where the error
                // type picks the alert.
                switch (result.ResultData?.Status)
                {
                    case MfaFactorGenerationStatus.Success:
                        // Passes the formatter's number and the remaining quiet-window value, as a
                        // string, to the next step as the phoneNumber and countdown tuple.
                        await _operationModel.ContinueCommand.ExecuteAsync((formattedPhoneNumber.Number, result.ResultData.GenerateOtpQuietWindowRemaining.ToString()));
                        break;

                    case MfaFactorGenerationStatus.TooSoonSinceLastRequest:
                        // The remaining quiet-window value goes to the alert along with the retry
                        // message.
                        _mfaAlerts.TooSoonSinceLastRequestAlert(
                            result.ResultData.GenerateOtpQuietWindowRemaining,
                            _resources.TooSoonSinceLastCodeTryAgainMessage);

                        break;

                    default:

                        if (result.Error is ConnectionError)
                        {
                            _mfaAlerts.NeedInternetConnectivityAlert();
                        }
                        else
                        {
                            _mfaAlerts.ServerErrorAlert(_resources.TechnicalIssue, _resources.TryAgainMessage);
                        }

                        break;
                }
            }
            else
            {
                _telephoneInputViewModel.ErrorText = _resources.EnterValidMobileDetails;
            }
        }

        /// <summary>
        /// Typing and changing the country both clear the error, so a message from a failed attempt
        /// disappears as soon as the input changes.
        /// </summary>
        private void OnPhoneNumberInput(string phoneNumber)
        {
            _phoneNumber = phoneNumber;
            _telephoneInputViewModel.ErrorText = null;
        }

        private void OnSelectedCountryNameSelected(string countryName)
        {
            _countryName = countryName;
            _telephoneInputViewModel.ErrorText = null;
        }
    }

    /// <summary>
    /// Supplies the popup presenter used for progress and alerts, and the command that moves to the
    /// verification step.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class MfaActivationStartOperationModel
    {
        public ISimplePopupPresenter SimplePopupPresenter { get; set; }
        public IAsyncCommand<(string phoneNumber, string countdown)> ContinueCommand { get; set; }
    }
}
