/*
 * Drives a delete-account request form that takes a phone number with a country, a Yes/No choice
 * and free-text detail. SetUp must run first, because the input callbacks and SubmitAction
 * dereference the element view models without null checks. SubmitAction writes an error onto each
 * invalid input. When no errors remain, it sends the request behind a progress popup and shows an
 * alert if the request fails. UserEvent reports the submit and exit taps to listeners.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.ViewModels.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;

namespace Bellalin.Mobile.ViewModels.Support;

public class DeleteAccountChildViewModel : BaseChildViewModel, IDeleteAccountChildViewModel
{
    /// <summary>
    /// Region code handed to the phone number formatter on every validation.
    /// </summary>
    private const string DefaultRegionCode = "GB";

    /// <summary>
    /// Country preselected in the input and used for validation until the user picks another.
    /// </summary>
    private readonly string DefaultCountryName = TelephoneInput.CountryNames.UnitedKingdom;

    /// <summary>
    /// These names are used as the DataContext tags of the matching elements.
    /// </summary>
    private const string InputTelephoneNumber = nameof(InputTelephoneNumber);
    private const string InputPreferredTimeIndicator = nameof(InputPreferredTimeIndicator);
    private const string InputPreferredTimeDetail = nameof(InputPreferredTimeDetail);

    private const string ButtonSubmit = nameof(ButtonSubmit);

    private readonly Navigation.ISimpleNavigator _simpleNavigator;
    private readonly TelephoneInput.ITelephoneInputHelper _telephoneInputHelper;
    private readonly ISimplePopupPresenter _simplePopupPresenter;
    private readonly Application.Support.Phone.IPhoneNumberFormatter _phoneNumberFormatter;
    private readonly IProgressResources _progressResources;
    private readonly ICommonCtaResources _commonCtaResources;
    private readonly Behaviors.Customer.AccountDeletion.IAccountDeletionBehavior _accountDeletionBehavior;

    private ElementTelephoneInputViewModel _telephoneInputViewModel;
    private ElementSegmentedControlViewModel _preferredTimeIndicatorViewModel;
    private ElementFreeTextInputViewModel _preferredTimeDetailInputViewModel;

    private string _countryName;
    private string _phoneNumber;

    public event EventHandler<DeleteAccountEventType> UserEvent;

    public ElementTelephoneInputViewModel TelephoneInputViewModel
    {
        get => _telephoneInputViewModel;
        private set => SetPropertyIfChanged(ref _telephoneInputViewModel, value);
    }

    public ElementSegmentedControlViewModel PreferredTimeIndicatorViewModel
    {
        get => _preferredTimeIndicatorViewModel;
        private set => SetPropertyIfChanged(ref _preferredTimeIndicatorViewModel, value);
    }

    public ElementFreeTextInputViewModel PreferredTimeDetailInputViewModel
    {
        get => _preferredTimeDetailInputViewModel;
        private set => SetPropertyIfChanged(ref _preferredTimeDetailInputViewModel, value);
    }

    /// <summary>
    /// Every read builds a new element and command, so bindings get a fresh instance each time.
    /// </summary>
    public ElementActionViewModel SubmitActionViewModel
    {
        get => new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(SubmitAction),
                                        CallToActionStyleType.Primary,
                                        Resources.CommonStrings.Submit)
        {
            DataContext = ButtonSubmit
        };
    }

    public IAsyncCommand ExitCommand
    {
        get => new NonMvvmCrossAutoResettingAsyncCommand(ExitAction, 1000);
    }

    /// <summary>
    /// Set only when a submit passes validation. It becomes true when the deletion result has no
    /// error.
    /// </summary>
    public bool IsSubmitSuccess { get; private set; }

    public DeleteAccountChildViewModel(Navigation.ISimpleNavigator simpleNavigator,
                                       TelephoneInput.ITelephoneInputHelper telephoneInputHelper,
                                       ISimplePopupPresenter simplePopupPresenter,
                                       Application.Support.Phone.IPhoneNumberFormatter phoneNumberFormatter,
                                       IProgressResources progressResources,
                                       ICommonCtaResources commonCtaResources,
                                       Behaviors.Customer.AccountDeletion.IAccountDeletionBehavior accountDeletionBehavior)
    {
        _simpleNavigator = simpleNavigator;
        _telephoneInputHelper = telephoneInputHelper;
        _simplePopupPresenter = simplePopupPresenter;
        _phoneNumberFormatter = phoneNumberFormatter;
        _progressResources = progressResources;
        _commonCtaResources = commonCtaResources;
        _accountDeletionBehavior = accountDeletionBehavior;
    }

    public void SetUp()
    {
        // Starts with the default country and empty text. The two callbacks keep _countryName and
        // _phoneNumber in step with the user's edits.
        TelephoneInputViewModel = new ElementTelephoneInputViewModel(_telephoneInputHelper.GetCountryAndInternationalDialingCodes(),
                                                                     DefaultCountryName,
                                                                     string.Empty,
                                                                     InputMaskType.PhoneNumber,
                                                                     OnSelectedCountryNameSelected,
                                                                     OnPhoneNumberInput,
                                                                     new ElementMargins(ElementMargin.L, ElementMargin.None, ElementMargin.L, ElementMargin.None))
        {
            DataContext = InputTelephoneNumber
        };

        // Yes is index 0 and No is index 1. ValidatePreferredTimeDetailInput relies on that order.
        PreferredTimeIndicatorViewModel = new ElementSegmentedControlViewModel(new List<string>
        {
            Resources.CommonStrings.Yes,
            Resources.CommonStrings.No,
        });

        PreferredTimeIndicatorViewModel.DataContext = InputPreferredTimeIndicator;

        PreferredTimeDetailInputViewModel = new ElementFreeTextInputViewModel(null, 250, new ElementMargins(ElementMargin.L, ElementMargin.None, ElementMargin.L, ElementMargin.None))
        {
            DataContext = InputPreferredTimeDetail
        };
    }

    /// <summary>
    /// Clears any earlier error so that a stale message disappears once the country changes.
    /// </summary>
    private void OnSelectedCountryNameSelected(string countryName)
    {
        _countryName = countryName;
        _telephoneInputViewModel.ErrorText = default;
    }

    private void OnPhoneNumberInput(string phoneNumber)
    {
        // Input longer than 30 characters is cut to its first 30 in the element's Text.
        if (phoneNumber.Length > 30)
        {
            _telephoneInputViewModel.Text = phoneNumber.Substring(0, 30);
        }
        _phoneNumber = phoneNumber;
        _telephoneInputViewModel.ErrorText = default;
    }

    private async Task SubmitAction(string arg)
    {
        // Reports an empty number first. Format validation runs only on non-empty text.
        if (_telephoneInputViewModel?.Text.Length == 0)
        {
            _telephoneInputViewModel.ErrorText = Resources.Support.DeleteAccountStrings.EmptyPhoneNumberErrorText;
        }
        else if(!PhoneNumberValidation())
        {
            _telephoneInputViewModel.ErrorText = Resources.Support.DeleteAccountStrings.EnterValidPhoneNumberErrorText;
        }

        // SelectedIndex of -1 means the user chose neither Yes nor No.
        if(_preferredTimeIndicatorViewModel?.SelectedIndex == -1)
        {
            _preferredTimeIndicatorViewModel.Error = Resources.Support.DeleteAccountStrings.EmptyPreferredTimeSelectionErrorText;
        }

        // Submission goes ahead only when all three inputs carry no error text. This method never
        // sets an error on the detail input.
        if(_telephoneInputViewModel.ErrorText.IsNullOrEmpty()
            && _preferredTimeIndicatorViewModel.Error.IsNullOrEmpty()
            && _preferredTimeDetailInputViewModel.ErrorText.IsNullOrEmpty())
        {
            // Clears the detail text when No is selected, before anything is sent.
            ValidatePreferredTimeDetailInput();
            UserEvent?.Invoke(this, DeleteAccountEventType.SubmitTapped);

            // On failure, the alert's only button runs a command that does nothing.
            IsSubmitSuccess = await DeleteAccount();
            if (!IsSubmitSuccess)
            {
                _simplePopupPresenter.ShowAlert(new AlertViewModel
                {
                    Title = Resources.Support.DeleteAccountStrings.Title,
                    Message = _progressResources.LoadingFailedMessage,
                    NeutralAction = Tuple.Create(_commonCtaResources.Ok,
                        (IAsyncCommand)new NonMvvmCrossAsyncCommand(() => Task.CompletedTask))
                });
            }
            // Raised again once the request finishes, whatever its result, so listeners see
            // SubmitTapped twice for each valid submit.
            UserEvent?.Invoke(this, DeleteAccountEventType.SubmitTapped);
        }
    }

    /// <summary>
    /// Index 1 is No, so the detail text is blanked. Any other index keeps it.
    /// </summary>
    private void ValidatePreferredTimeDetailInput() => _preferredTimeDetailInputViewModel.Text = _preferredTimeIndicatorViewModel.SelectedIndex == 1 ? string.Empty : _preferredTimeDetailInputViewModel.Text;

    /// <summary>
    /// Looks up the dialing code of the chosen country, or of the default country. Single throws
    /// unless exactly one entry matches. The code and the raw input are joined with a space, so +44
    /// and 7700900123 give "+44 7700900123". That string is formatted with the GB region and is
    /// valid only when its type is Mobile or FixedLine.
    /// </summary>
    private bool PhoneNumberValidation()
    {
        var countryName = _countryName ?? DefaultCountryName;
        var (_, internationalDialingCode) = _telephoneInputHelper.GetCountryAndInternationalDialingCodes().Single(x => x.countryName == countryName);
        var number = internationalDialingCode + " " + _phoneNumber;
        var formattedPhoneNumber = _phoneNumberFormatter.Format(number, DefaultRegionCode);
        var phoneNumberValidationStatus = formattedPhoneNumber.Type == Application.Support.Phone.PhoneNumberType.Mobile || formattedPhoneNumber.Type == Application.Support.Phone.PhoneNumberType.FixedLine;
        return phoneNumberValidationStatus;
    }

    /// <summary>
    /// Sends the element's Text, not _phoneNumber, along with the detail text. Success means the
    /// result's Error is null.
    /// </summary>
    private async Task<bool> DeleteAccount()
    {
        await _simplePopupPresenter.ShowProgressAsync(_progressResources.FirstLoadingMessage);

        var result = await _accountDeletionBehavior.RequestAccountDeletion(_telephoneInputViewModel.Text, _preferredTimeDetailInputViewModel.Text);

        await _simplePopupPresenter.DismissProgressAsync();

        return result.Error == null;
    }

    /// <summary>
    /// Reports ExitTapped before popping the current page from the navigator.
    /// </summary>
    private Task ExitAction()
    {
        UserEvent?.Invoke(this, DeleteAccountEventType.ExitTapped);
        _simpleNavigator.Pop();
        return Task.CompletedTask;
    }
}
