/*
 * Builds the create-account form as one section of element view models and keeps the latest email,
 * confirmation email, date-of-birth text and password from each input's callback. It enables the
 * Continue button only when all four are present and the password input reports valid. Continue
 * first checks that both email entries are identical. It then runs the model's continue callback,
 * parses the date of birth, registers the user and sends the outcome to the model's success or
 * error delegate. CreateElementSections must run before any callback or Continue, because those
 * read the model and view models it stores.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Authentication.Registration;
using Bellalin.Mobile.Models.User;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Operations.PasswordValidation;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class CreateAccountOperation : BaseViewModelOperation, ICreateAccountOperation
    {
        /// <summary>
        /// The same key is used when building the section and when asking the element updater to
        /// refresh the Continue button, so the two must stay equal for the refresh to target this
        /// section.
        /// </summary>
        private const int SectionKey = 0;

        /// <summary>
        /// These strings are passed as the identifying argument when each input and button is
        /// built.
        /// </summary>
        private const string EmailInputIdentifier = "InputEmail";
        private const string EmailConfirmInputIdentifier = "InputConfirmEmail";
        private const string DateOfBirthInputIdentifier = "InputDateOfBirth";
        private const string PasswordInputIdentifier = "InputPassword";
        private const string ButtonContinueIdentifier = "ButtonContinue";
        private const string ButtonHelpIdentifier = "ButtonHelp";

        private CreateAccountOperationModel _operationModel;
        private ElementInteractiveTextInputViewModel _emailTextInputViewModel;
        private ElementInteractiveTextInputViewModel _confirmEmailTextInputViewModel;
        private ElementDateInputViewModel _dateOfBirthTextInputViewModel;
        private ElementValidatedTextInputViewModel _passwordTextInputViewModel;
        private ElementActionViewModel _continueActionViewModel;
        private ElementCheckBoxViewModel _checkBoxViewModel;
        /// <summary>
        /// Holds the enabled state last pushed to the Continue button. It starts false, so the
        /// button is first built disabled, and UpdateContinueAction compares against it to refresh
        /// the element only on a change.
        /// </summary>
        private bool _isActionEnabled;

        /// <summary>
        /// These hold the raw values from the input callbacks and stay null until that input's
        /// callback first fires.
        /// </summary>
        private string _email;
        private string _confirmationEmail;
        private string _dateOfBirth;

        private readonly IUserRegistrationBehavior _userRegistrationBehavior;
        private readonly IPasswordValidator _passwordValidator;
        private readonly ITermsDetailMapper _termsDetailMapper;
        private readonly ICreateAccountResources _resources;

        /// <summary>
        /// Reads and writes the email input's error text. Before CreateElementSections runs, the
        /// getter returns null and the setter does nothing; the two error properties below work the
        /// same way.
        /// </summary>
        public string EmailError
        {
            get { return _emailTextInputViewModel?.ErrorText; }
            set
            {
                if (_emailTextInputViewModel != null)
                {
                    _emailTextInputViewModel.ErrorText = value;
                }
            }
        }

        public string ConfirmationEmailError
        {
            get { return _confirmEmailTextInputViewModel?.ErrorText; }
            set
            {
                if (_confirmEmailTextInputViewModel != null)
                {
                    _confirmEmailTextInputViewModel.ErrorText = value;
                }
            }
        }

        public string DateOfBirthError
        {
            get { return _dateOfBirthTextInputViewModel?.ErrorText; }
            set
            {
                if (_dateOfBirthTextInputViewModel != null)
                {
                    _dateOfBirthTextInputViewModel.ErrorText = value;
                }
            }
        }

        /// <summary>
        /// This is set only by the password input callback and read when registering.
        /// </summary>
        public string Password { get; private set; }

        public CreateAccountOperation(IUserRegistrationBehavior userRegistrationBehavior, IPasswordValidator passwordValidator, ITermsDetailMapper termsDetailMapper,
            ICreateAccountResources resources)
        {
            _userRegistrationBehavior = userRegistrationBehavior;
            _passwordValidator = passwordValidator;
            _termsDetailMapper = termsDetailMapper;
            _resources = resources;
        }

        /// <summary>
        /// Stores the context and creates the inputs and Continue button in fields so the callbacks
        /// and ContinueAction can reach them. It returns a single section with one collection whose
        /// element order is the on-screen order. Calling it again replaces the fields with new view
        /// models.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(CreateAccountOperationModel context)
        {
            _operationModel = context;

            var contentMargins = new ElementMargins(ElementMargin.L, ElementMargin.M, ElementMargin.L, ElementMargin.None);
            var itemMargins = new ElementMargins(ElementMargin.L, ElementMargin.Xs, ElementMargin.L, ElementMargin.None);

            _emailTextInputViewModel = new ElementInteractiveTextInputViewModel(_resources.EmailPlaceholder, OnEmailInput, true, null, null, null, false,
                itemMargins, EmailInputIdentifier);

            _confirmEmailTextInputViewModel = new ElementInteractiveTextInputViewModel(_resources.ConfirmEmailPlaceholder, OnEmailConfirmationInput, true, null, null, null, false,
                itemMargins, EmailConfirmInputIdentifier);

            // The date input starts at the current date. Its callback delivers text that
            // ContinueAction later parses with the short date format.
            _dateOfBirthTextInputViewModel = new ElementDateInputViewModel(DateTime.Now, _resources.DateOfBirthPlaceholder, null, OnDateOfBirthInput, itemMargins,
                DateOfBirthInputIdentifier);

            // The rules from the password validator decide this input's IsValid, which gates the
            // Continue button.
            _passwordTextInputViewModel = new ElementValidatedTextInputViewModel(_passwordValidator.CreateValidationRules(true), _resources.PasswordPlaceholder, OnPasswordInput,
                true, null, null, true, itemMargins, PasswordInputIdentifier);

            _continueActionViewModel = new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(ContinueAction), CallToActionStyleType.Primary,
                _resources.Continue, textStyle: ElementTextStyle.ActionMain, elementMargins: itemMargins, dataContext: ButtonContinueIdentifier)
            {
                Enabled = _isActionEnabled
            };

            // The single "find out more" link runs MarketingInformationAction. The links become
            // the content of the opt-in checkbox, whose CheckBoxState is sent with the
            // registration.
            var linksViewModel = new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>> { new KeyValuePair<string, IAsyncCommand>(_resources.FindOutMoreHere, new NonMvvmCrossAsyncCommand(MarketingInformationAction)) }, _resources.OptInMessage,
                true, new ElementMargins(ElementMargin.L, ElementMargin.L, ElementMargin.L, ElementMargin.L));
            _checkBoxViewModel = new ElementCheckBoxViewModel(linksViewModel);

            return new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    SectionKey = SectionKey,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            Elements = new List<ElementViewModel>
                            {
                                new ElementTextViewModel(_resources.AlmostThere, ElementTextStyle.ScreenHeader, contentMargins),
                                new ElementTextViewModel(_resources.EmailTitle, ElementTextStyle.InlineSmallContent, contentMargins),
                                _emailTextInputViewModel,
                                new ElementTextViewModel(_resources.ConfirmEmailTitle, ElementTextStyle.InlineSmallContent, contentMargins),
                                _confirmEmailTextInputViewModel,
                                new ElementTextViewModel(_resources.DateOfBirthTitle, ElementTextStyle.InlineSmallContent, contentMargins),
                                _dateOfBirthTextInputViewModel,
                                new ElementTextViewModel(_resources.PasswordTitle, ElementTextStyle.InlineSmallContent, contentMargins),
                                _passwordTextInputViewModel,
                                _checkBoxViewModel,
                                _termsDetailMapper.GetTermsElement(_operationModel.TermsDetail),
                                _continueActionViewModel,
                                new ElementActionViewModel(_operationModel.NeedHelpCommand, CallToActionStyleType.Action, _resources.NeedHelp, textStyle: ElementTextStyle.ActionMain,
                                    elementMargins: new ElementMargins(ElementMargin.L, ElementMargin.L, ElementMargin.L, ElementMargin.M), dataContext: ButtonHelpIdentifier)
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Each input callback ignores its context argument, stores the new value and recomputes
        /// the button state.
        /// </summary>
        private void OnEmailInput(string context, string email)
        {
            _email = email;

            UpdateContinueAction();
        }

        private void OnEmailConfirmationInput(string context, string confirmationEmail)
        {
            _confirmationEmail = confirmationEmail;

            UpdateContinueAction();
        }

        private void OnDateOfBirthInput(string context, string dateOfBirth)
        {
            _dateOfBirth = dateOfBirth;

            UpdateContinueAction();
        }

        private void OnPasswordInput(string context, string password)
        {
            Password = password;

            UpdateContinueAction();
        }

        private void UpdateContinueAction()
        {
            // Passes the current email to the password validator on every input change, before the
            // password input's IsValid is read below.
            _passwordValidator.SetEmailAddress(_email);

            var isActionEnabled = _email.IsNotNullOrWhitespace() && _confirmationEmail.IsNotNullOrWhitespace() && _dateOfBirth.IsNotNullOrWhitespace() &&
                                  _passwordTextInputViewModel.IsValid;

            // The element updater is called only when the state flips. Further typing in an
            // already valid form causes no repeated updates.
            if (isActionEnabled != _isActionEnabled)
            {
                _isActionEnabled = isActionEnabled;

                _continueActionViewModel.Enabled = _isActionEnabled;

                _operationModel.ElementUpdater.UpdateElement(SectionKey, null, _continueActionViewModel);
            }
        }

        /// <summary>
        /// Starts the model's marketing command without awaiting it and returns at once. If the
        /// command is null, nothing runs.
        /// </summary>
        private Task MarketingInformationAction()
        {
            _operationModel.MarketingInformationCommand?.ExecuteAsync();
            return Task.CompletedTask;
        }

        private async Task ContinueAction(string args)
        {
            if (_email != _confirmationEmail)
            {
                EmailError = string.Empty;
                ConfirmationEmailError = _resources.ConfirmEmailErrorMessage;
            }
            else
            {
                // Clearing both errors to null removes any earlier mismatch message. The continue
                // callback is awaited before the date is parsed, so it runs even when parsing then
                // fails.
                EmailError = null;
                ConfirmationEmailError = null;
                await TaskUtils.SafelyExtractTask(() => _operationModel?.ContinueCallbackCommand?.ExecuteAsync());

                DateTime dob;

                // If the text does not match the short date format, Continue stops here and no
                // registration request is sent.
                if (!DateTimeValueConverter.TryConvertToDate(_dateOfBirth, DateTimeValueConverterStrings.ShortDateFormatString, out dob))
                {
                    return;
                }

                // Sends the model's fast-track code, the email, the password, the parsed date of
                // birth and the opt-in checkbox state.
                RegisterUserResult result = await _userRegistrationBehavior.RegisterUser(_operationModel.FastTrackCode, _email, Password, dob, _checkBoxViewModel.CheckBoxState);

                // Only UserRegistrationError.None counts as success. Any other value is passed to
                // OnRegistrationError.
                if (result.UserRegistrationError == UserRegistrationError.None)
                {
                    await TaskUtils.SafelyExtractTask(() => _operationModel?.OnRegistrationSuccess());
                }
                else
                {
                    await TaskUtils.SafelyExtractTask(() => _operationModel?.OnRegistrationError(result.UserRegistrationError));
                }
            }
        }
    }
}
