/*
 * Builds the second of three registration screens, which collects first name, last name, date of
 * birth and postcode, and then submits them. CreateElementSections must run first: it stores the
 * operation model and creates the Continue and postcode view models that the input callbacks and
 * PostcodeErrorText use later. Each input callback records its value and rechecks whether all four
 * fields are non-empty. It pushes a change to the Continue button through the model's element
 * updater only when that state flips. Continue parses the date, runs the model's continue
 * callback, and then validates or creates a guest user depending on the model, reporting statuses
 * back through the model's callbacks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Authentication.Registration;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
  public class RegistrationTellUsAboutYourselfOperation :
    BaseViewModelOperation,
    IRegistrationTellUsAboutYourselfOperation
  {
    #region Constants

    private const string ContinueActionDataContext = "ContinueActionDataContext";

    /// <summary>
    /// Passed as each input's data context. The callbacks receive this context string but do not
    /// use it, because each field has its own handler.
    /// </summary>
    private const string FirstNameInputIdentifier = "InputFirstName";
    private const string LastNameInputIdentifier = "InputLastName";
    private const string DateOfBirthInputIdentifier = "InputDateOfBirth";
    private const string PostcodeInputIdentifier = "InputPostcode";

    private const string ButtonContinueIdentifier = "ButtonContinue";
    private const string ButtonHelpIdentifier = "ButtonHelp";

    /// <summary>
    /// Shown by the step counter, so the screen reads as step 2 of 3.
    /// </summary>
    private const int CurrentStep = 2;
    private const int NumberOfSteps = 3;

    /// <summary>
    /// Key of the only section built here. EvaluateActionEnablement passes it to the element
    /// updater so the Continue button is refreshed inside this section.
    /// </summary>
    private const int MainSectionKey = 0;

    #endregion

    #region Constructors

    /// <summary>
    /// Only stores dependencies. No view models exist until CreateElementSections is called.
    /// </summary>
    public RegistrationTellUsAboutYourselfOperation(
      IRegistrationResources registrationResources,
      ISelfRegistrationBehavior selfRegistrationBehavior,
      IBasicRepository<RefreshToken> refreshTokenRepository)
    {
      _registrationResources = registrationResources;
      _selfRegistrationBehavior = selfRegistrationBehavior;
      _refreshTokenRepository = refreshTokenRepository;
    }

    #endregion

    #region IElementSectionViewModelOperation implementation

    /// <summary>
    /// Stores operationModel for the callbacks and for Continue. Calling this again replaces the
    /// stored model and the Continue and postcode view models, so later updates target the newest
    /// instances.
    /// </summary>
    public IList<ElementSectionViewModel> CreateElementSections(RegistrationOperationModel operationModel)
    {
      _operationModel = operationModel;

      ElementMargins sectionTextMargin = new ElementMargins(ElementMargin.Medium, ElementMargin.Small, ElementMargin.Medium, ElementMargin.None);
      ElementMargins headerTextMargin = new ElementMargins(ElementMargin.Medium, ElementMargin.Large, ElementMargin.Medium, ElementMargin.None);

      // Starts from the last evaluated enablement rather than a fixed value, so a rebuilt button
      // keeps the state the entered fields already produced.
      _continueActionViewModel = new ElementActionViewModel(
        new NonMvvmCrossAsyncCommand<string>(RegistrationContinueAction),
        CallToActionStyleType.Primary,
        _registrationResources.Continue,
        elementMargins: headerTextMargin,
        dataContext: ButtonContinueIdentifier)
      {
        Enabled = _isActionEnabled
      };

      // Kept in a field because PostcodeErrorText reads and writes this input's ErrorText
      // directly.
      _postcodeTextInputViewModel = new ElementInteractiveTextInputViewModel(
        _registrationResources.PostcodePlaceholder,
        OnPostcodeInput,
        elementMargins: sectionTextMargin,
        dataContext: PostcodeInputIdentifier);

      List<ElementSectionViewModel> elementSections = new List<ElementSectionViewModel>
      {
        new ElementSectionViewModel
        {
          SectionKey = MainSectionKey,
          ElementCollections = new List<ElementCollectionViewModel>
          {
            new ElementCollectionViewModel
            {
              Elements = new List<ElementViewModel>
              {
                new ElementStepCounterViewModel(NumberOfSteps, CurrentStep, new ElementMargins(ElementMargin.Medium, ElementMargin.Large)),

                new ElementTextViewModel(_registrationResources.AboutYou, ElementTextStyle.Title, elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.None)),
                new ElementTextViewModel(_registrationResources.AboutYouDescription, style: ElementTextStyle.Body, elementMargins: sectionTextMargin),

                new ElementTextViewModel(_registrationResources.FirstName, ElementTextStyle.Subhead, elementMargins: headerTextMargin),
                new ElementInteractiveTextInputViewModel(
                  _registrationResources.FirstNamePlaceholder,
                  OnFirstNameInput,
                  elementMargins: sectionTextMargin,
                  dataContext: FirstNameInputIdentifier),

                new ElementTextViewModel(_registrationResources.LastName, ElementTextStyle.Subhead, elementMargins: headerTextMargin),
                new ElementInteractiveTextInputViewModel(
                  _registrationResources.LastNamePlaceholder,
                  OnLastNameInput,
                  elementMargins: sectionTextMargin,
                  dataContext: LastNameInputIdentifier),

                new ElementTextViewModel(_registrationResources.BirthDate, ElementTextStyle.Subhead, elementMargins: headerTextMargin),
                new ElementTextViewModel(_registrationResources.BirthDateDescription, style: ElementTextStyle.Body, elementMargins: sectionTextMargin),
                new ElementDateInputViewModel(
                  DateTime.Now,
                  _registrationResources.BirthDatePlaceholder,
                  errorText: null, onInput: OnDateOfBirthInput,
                  elementMargins: sectionTextMargin,
                  dataContext: DateOfBirthInputIdentifier),

                new ElementTextViewModel(_registrationResources.Postcode, ElementTextStyle.Subhead, elementMargins: headerTextMargin),
                new ElementTextViewModel(_registrationResources.PostcodeDescription, style: ElementTextStyle.Body, elementMargins: sectionTextMargin),
                _postcodeTextInputViewModel,

                _continueActionViewModel,

                new ElementActionViewModel(
                  operationModel.NeedHelpAction,
                  CallToActionStyleType.BareText,
                  _registrationResources.StartHelpJourney,
                  elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.Medium, ElementMargin.Medium, ElementMargin.Large),
                  dataContext: ButtonHelpIdentifier)
              }
            }
          }
        },
      };
      return elementSections;
    }

    #endregion

    #region IRegistrationTellUsAboutYourselfOperation implementation

    public string FirstName { get; private set; }
    public string LastName { get; private set; }

    /// <summary>
    /// Returns the parsed value, which stays default(DateTime) until Continue has successfully
    /// parsed the typed text.
    /// </summary>
    public DateTime DateOfBirth
    {
      get { return _parsedDateOfBirth; }
    }

    public string Postcode { get; private set; }

    /// <summary>
    /// Delegates to the postcode input view model, so it works only after CreateElementSections has
    /// created that view model.
    /// </summary>
    public string PostcodeErrorText
    {
      get { return _postcodeTextInputViewModel.ErrorText; }
      set { _postcodeTextInputViewModel.ErrorText = value; }
    }

    #endregion

    #region Properties

    /// <summary>
    /// Raw date text as typed; only its non-emptiness affects the Continue button.
    /// </summary>
    private string _dateOfBirth;
    /// <summary>
    /// Filled by reference from TryConvertToDate when Continue runs.
    /// </summary>
    private DateTime _parsedDateOfBirth;

    #endregion

    #region Fields

    private ElementInteractiveTextInputViewModel _postcodeTextInputViewModel;

    private RegistrationOperationModel _operationModel;
    private ElementActionViewModel _continueActionViewModel;
    
    /// <summary>
    /// Last enablement pushed to the button. It defaults to false, so Continue starts disabled
    /// until all four fields have text.
    /// </summary>
    private bool _isActionEnabled;

    private readonly IRegistrationResources _registrationResources;
    private readonly ISelfRegistrationBehavior _selfRegistrationBehavior;
    private readonly IBasicRepository<RefreshToken> _refreshTokenRepository;

    #endregion

    #region Private Methods

    private void OnFirstNameInput(
      string context,
      string firstName)
    {
      FirstName = firstName;
      EvaluateActionEnablement();
    }

    private void OnLastNameInput(
      string context,
      string lastName)
    {
      LastName = lastName;
      EvaluateActionEnablement();
    }

    private void OnDateOfBirthInput(
      string context,
      string dateOfBirth)
    {
      _dateOfBirth = dateOfBirth;
      EvaluateActionEnablement();
    }

    private void OnPostcodeInput(
      string context,
      string postcode)
    {
      // Stored after CleanPostcodeSpaces, so both the enablement check and the submitted postcode
      // use the cleaned form.
      Postcode = postcode.CleanPostcodeSpaces();
      EvaluateActionEnablement();
    }

    private void EvaluateActionEnablement()
    {
      // Requires non-empty text only. An unparseable date still enables Continue and is caught
      // only when Continue parses it.
      bool isActionEnabled = 
        FirstName.IsNotNullOrEmpty() &&
        LastName.IsNotNullOrEmpty() &&
        _dateOfBirth.IsNotNullOrEmpty() &&
        Postcode.IsNotNullOrEmpty();

      // Avoids redundant updates. For example, with the other three fields filled, typing the
      // second letter of a last name leaves the state true, so nothing is pushed again.
      if(isActionEnabled == _isActionEnabled)
      {
        return;
      }
      _isActionEnabled = isActionEnabled;

      _continueActionViewModel.Enabled = _isActionEnabled;
      // The view model's Enabled flag is set first, so the updater sees the new state when it
      // refreshes the element.
      _operationModel.ElementUpdater.UpdateElement(MainSectionKey, null, _continueActionViewModel);
    }

    private async Task RegistrationContinueAction(string args)
    {
      // The typed text is parsed only when Continue runs, using the short date format. If parsing
      // fails, Continue stops here and no guest-user call is made.
      if(!_dateOfBirth.TryConvertToDate(DateTimeValueConverterStrings.ShortDateFormatString, ref _parsedDateOfBirth))
      {
        return;
      }

      // Runs before any guest-user call. The null-conditional calls skip a missing model or
      // callback instead of throwing.
      await TaskUtils.SafelyExtractTask(() => _operationModel?.ContinueCallbackAction?.Invoke());

      // The model decides whether to validate an existing guest user or to create a new one.
      if(_operationModel.ValidateGuestUser)
      {
        // A refresh token may not be stored. In that case null is passed as the token.
        RefreshToken refreshToken = await _refreshTokenRepository.Get<RefreshToken>();
        ValidateGuestUserResult result = await _selfRegistrationBehavior.ValidateGuestUser(
          _operationModel.Email,
          _operationModel.Password,
          FirstName,
          LastName,
          _parsedDateOfBirth,
          Postcode,
          refreshToken?.Token);

        // Reports only the validation status. This branch does not invoke the create callback.
        await TaskUtils.SafelyExtractTask(() => _operationModel?.OnValidateGuestUserCompleted.Invoke(result.ValidationStatus));
      }
      else
      {
        // The create path sends the same details but no refresh token.
        CreateGuestUserResult result = await _selfRegistrationBehavior.CreateGuestUser(
          _operationModel.Email,
          _operationModel.Password,
          FirstName,
          LastName,
          _parsedDateOfBirth,
          Postcode);

        // The create status is always reported first, whatever its value.
        await TaskUtils.SafelyExtractTask(() => _operationModel?.OnCreateGuestUserCompleted.Invoke(result.CreateStatus));

        // The validate status is reported only after a successful creation. For any other create
        // status, only OnCreateGuestUserCompleted fires.
        if(result.CreateStatus == RegistrationStatus.Successful)
        {
          await TaskUtils.SafelyExtractTask(() => _operationModel?.OnValidateGuestUserCompleted.Invoke(result.ValidateStatus));
        }
      }
    }

    #endregion
  }
}
