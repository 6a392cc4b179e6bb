/*
 * Builds the first of three registration steps as element view models: email, email confirmation
 * and password inputs, a marketing opt-in checkbox, a terms element, and continue and help
 * buttons. CreateElementSections must run before anything else, because it stores the operation
 * model and creates the view models that the input callbacks, ClearPassword and the continue
 * action later use. Each input callback stores its value and re-checks whether the continue button
 * should be enabled. An element update is sent through the model's ElementUpdater only when that
 * state changes. Continue first runs the model's callback, then either flags an email mismatch or
 * validates the email and reports the status back to the model.
 */
#region using

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Authentication.Registration;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Operations.PasswordValidation;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

#endregion

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class RegistrationSetUpOperation : BaseViewModelOperation, IRegistrationSetUpOperation
    {
        #region Public properties

        /// <summary>
        /// Filled in by OnPasswordInput. Unlike the email properties, it is stored exactly as
        /// typed, without trimming.
        /// </summary>
        public string Password { get; set; }

        public string Email
        {
            get => _email;
            set => _email = value.Trim();
        }

        private string EmailConfirmation
        {
            get => _emailConfirmation;
            set => _emailConfirmation = value.Trim();
        }

        /// <summary>
        /// Reads the checkbox view model directly, so it is usable only after CreateElementSections
        /// has created that view model; before then the field is null.
        /// </summary>
        public bool HasOptedIn => _checkBoxViewModel.CheckBoxState;

        #endregion

        #region Constructors

        /// <summary>
        /// Only stores dependencies; no view models exist until CreateElementSections is called.
        /// </summary>
        public RegistrationSetUpOperation(ISelfRegistrationBehavior selfRegistrationBehavior,
                                          IPasswordValidator passwordValidator,
                                          ITermsDetailMapper termsDetailMapper,
                                          IRegistrationResources registrationResources)
        {
            _selfRegistrationBehavior = selfRegistrationBehavior;
            _passwordValidator = passwordValidator;
            _termsDetailMapper = termsDetailMapper;
            _registrationResources = registrationResources;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns one section keyed by SectionKey, holding one collection whose element order is
        /// the on-screen order. It also keeps references to the inputs, checkbox and continue
        /// button so later callbacks can update them in place.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(RegistrationOperationModel operationModel)
        {
            _operationModel = operationModel;
            // The subscription reads _operationModel, so the model has to be assigned before this
            // call.
            ConnectCallbacksToEvents();

            // linkMargin is shared by the body text and the three inputs, while buttonMargin is
            // used for the headings and the continue button. The two differ only in their second
            // value (Beta against Delta).
            var linkMargin = new ElementMargins(ElementMargin.Gamma,
                                                ElementMargin.Beta,
                                                ElementMargin.Gamma,
                                                ElementMargin.None);

            var buttonMargin = new ElementMargins(ElementMargin.Gamma,
                                                  ElementMargin.Delta,
                                                  ElementMargin.Gamma,
                                                  ElementMargin.None);

            // Wraps RegistrationContinueAction as a command taking a string argument; that
            // argument is ignored by the action.
            var nonMvvmCrossAsyncCommand = new NonMvvmCrossAsyncCommand<string>(RegistrationContinueAction);
            // On a fresh instance _isActionEnabled is false, so the button starts disabled until
            // EvaluateActionEnablement turns it on.
            _continueActionViewModel = new ElementActionViewModel(nonMvvmCrossAsyncCommand,
                                                                  CallToActionStyleType.Primary,
                                                                  _registrationResources.Continue,
                                                                  elementMargins: buttonMargin,
                                                                  textStyle: ElementTextStyle.Gamma,
                                                                  dataContext: ButtonContinueIdentifier)
            {
                Enabled = _isActionEnabled
            };

            // OnEmailInput receives each text change as (context, text) and feeds the trimmed
            // value into Email.
            _emailTextInputViewModel = new ElementInteractiveTextInputViewModel(_registrationResources.EnterYourEmailAddress,
                                                                                OnEmailInput,
                                                                                true,
                                                                                elementMargins: linkMargin,
                                                                                dataContext: EmailInputIdentifier);

            _confirmEmailTextInputViewModel = new ElementInteractiveTextInputViewModel(_registrationResources.ConfirmYourEmailAddress,
                                                                                       OnConfirmEmailInput,
                                                                                       true,
                                                                                       elementMargins: linkMargin,
                                                                                       dataContext: EmailConfirmInputIdentifier);

            // The password field carries the validator's rules, and its IsValid result is one of
            // the three conditions for enabling continue.
            _passwordTextInputViewModel = new ElementValidatedTextInputViewModel(_passwordValidator.CreateValidationRules(false),
                                                                                 _registrationResources.EnterPassword,
                                                                                 OnPasswordInput,
                                                                                 true,
                                                                                 isPasswordVisibilityButtonEnabled: true,
                                                                                 elementMargins: linkMargin,
                                                                                 dataContext: PasswordInputIdentifier);

            // The checkbox text holds a single link whose command runs the model's
            // MarketingInformationCommand; the checked state is exposed through HasOptedIn.
            _checkBoxViewModel = new ElementCheckBoxViewModel(new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>>
                                                                                        {
                                                                                            new KeyValuePair<string, IAsyncCommand>(_registrationResources.FindOutMoreHere, new NonMvvmCrossAsyncCommand(_operationModel.MarketingInformationCommand))
                                                                                        },
                                                                                        _registrationResources.OptInMessage,
                                                                                        true,
                                                                                        new ElementMargins(ElementMargin.Gamma,
                                                                                                           ElementMargin.Gamma,
                                                                                                           ElementMargin.Gamma,
                                                                                                           ElementMargin.Gamma)));

            // The help button uses the model's NeedHelpAction directly, so only the continue
            // button goes through this class.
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
                                new ElementStepCounterViewModel(NumberOfSteps,
                                                                CurrentStep,
                                                                new ElementMargins(ElementMargin.Gamma,
                                                                                   ElementMargin.Delta),
                                                                isAccessibilityEnabled: true),
                                new ElementTextViewModel(_registrationResources.SetupYourAccount,
                                                         style: ElementTextStyle.Body, elementMargins: new ElementMargins(ElementMargin.Gamma,
                                                                                     ElementMargin.None)),
                                new ElementTextViewModel(_registrationResources.SetupYourAccountDescription,
                                                         ElementTextStyle.Gamma,
                                                         elementMargins: linkMargin),
                                new ElementTextViewModel(_registrationResources.CreateUsername,
                                                         ElementTextStyle.Delta,
                                                         elementMargins: buttonMargin),
                                new ElementTextViewModel(_registrationResources.CreateUsernameDescription,
                                                         ElementTextStyle.Gamma,
                                                         elementMargins: linkMargin),
                                _emailTextInputViewModel,
                                new ElementTextViewModel(_registrationResources.ConfirmUsername,
                                                         ElementTextStyle.Delta,
                                                         elementMargins: buttonMargin),
                                _confirmEmailTextInputViewModel,
                                new ElementTextViewModel(_registrationResources.CreateSecurePassword,
                                                         ElementTextStyle.Delta,
                                                         elementMargins: buttonMargin),
                                _passwordTextInputViewModel,
                                _checkBoxViewModel,
                                _termsDetailMapper.GetTermsElement(operationModel.TermsDetail),
                                _continueActionViewModel,
                                new ElementActionViewModel(operationModel.NeedHelpAction,
                                                           CallToActionStyleType.Tertiary,
                                                           _registrationResources.StartHelpJourney,
                                                           textStyle: ElementTextStyle.Gamma,
                                                           elementMargins: new ElementMargins(ElementMargin.Gamma,
                                                                                       ElementMargin.Gamma,
                                                                                       ElementMargin.Gamma,
                                                                                       ElementMargin.Delta),
                                                           dataContext: ButtonHelpIdentifier)
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Runs on the main thread because it changes the view model and pushes an element update.
        /// Re-evaluating afterwards lets the continue button reflect the emptied password field.
        /// </summary>
        public void ClearPassword() =>
            MainThreadComponent.RunOnMainThread(() =>
                                                {
                                                    _passwordTextInputViewModel.Text = string.Empty;
                                                    _operationModel.ElementUpdater.UpdateElement(SectionKey, null, _passwordTextInputViewModel);
                                                    EvaluateActionEnablement();
                                                });

        /// <summary>
        /// Wires the model's OnEmailValidationStarted callback to EmailValidationStartedEvent.
        /// </summary>
        private void ConnectCallbacksToEvents()
        {
            // Nothing is subscribed when the model provides no callback.
            if (_operationModel.OnEmailValidationStarted != null)
            {
                // The event payload is ignored; the handler only awaits the model's callback.
                SubscribeToEvent((Func<EmailValidationStartedEvent, Task>) (async evt => await _operationModel.OnEmailValidationStarted.Invoke()));
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The continue callback is awaited before any email check. Null-conditional access makes a
        /// missing model or callback produce null instead of throwing, and that result goes to
        /// TaskUtils.SafelyExtractTask.
        /// </summary>
        private async Task RegistrationContinueAction(string args)
        {
            await TaskUtils.SafelyExtractTask(() => _operationModel?.ContinueCallbackAction?.Invoke());

            if (Email != EmailConfirmation)
            {
                _emailTextInputViewModel.ErrorText = string.Empty;
                _confirmEmailTextInputViewModel.ErrorText = _registrationResources.ConfirmEmailErrorMessage;
            }
            else
            {
                // Clearing both errors with null here, rather than the empty string used in the
                // mismatch branch, removes a state left by an earlier failed attempt.
                _emailTextInputViewModel.ErrorText = null;
                _confirmEmailTextInputViewModel.ErrorText = null;
                
                // The email is validated only once the two entries match. The result's
                // EmailValidationStatus is then handed to the model's OnEmailValidationCompleted.
                var validationResult = await _selfRegistrationBehavior.ValidateEmail(Email);
                await TaskUtils.SafelyExtractTask(() => _operationModel?.OnEmailValidationCompleted.Invoke(validationResult.EmailValidationStatus));
            }
        }

        private void EvaluateActionEnablement()
        {
            var isEnabled = Email.IsNotNullOrEmpty() &&
                            EmailConfirmation.IsNotNullOrEmpty() &&
                            _passwordTextInputViewModel.IsValid;

            // Returning early when nothing changed avoids sending a redundant UpdateElement for
            // every keystroke.
            if (isEnabled == _isActionEnabled)
            {
                return;
            }

            _isActionEnabled = isEnabled;
            _continueActionViewModel.Enabled = _isActionEnabled;
            // Pushes the changed button into section SectionKey so the displayed state follows
            // Enabled.
            _operationModel.ElementUpdater.UpdateElement(SectionKey, null, _continueActionViewModel);
        }

        /// <summary>
        /// The context argument from the input view model is ignored; the same holds for the other
        /// two callbacks.
        /// </summary>
        private void OnEmailInput(string context, string email)
        {
            Email = email;
            EvaluateActionEnablement();
        }
        
        private void OnConfirmEmailInput(string context, string emailConfirmation)
        {
            EmailConfirmation = emailConfirmation;
            EvaluateActionEnablement();
        }

        private void OnPasswordInput(string context, string password)
        {
            Password = password;
            EvaluateActionEnablement();
        }

        #endregion

        #region Private members

        /// <summary>
        /// These identifiers are passed as dataContext to the matching inputs and buttons.
        /// </summary>
        private const string EmailInputIdentifier = "InputEmail";
        private const string EmailConfirmInputIdentifier = "InputConfirmEmail";
        private const string PasswordInputIdentifier = "InputPassword";
        private const string ButtonContinueIdentifier = "ButtonContinue";
        private const string ButtonHelpIdentifier = "ButtonHelp";
        /// <summary>
        /// The only section key used; CreateElementSections, ClearPassword and
        /// EvaluateActionEnablement all address elements through it.
        /// </summary>
        private const int SectionKey = 0;
        /// <summary>
        /// Together with NumberOfSteps, this makes the step counter show step 1 of 3.
        /// </summary>
        private const int CurrentStep = 1;
        private const int NumberOfSteps = 3;
        private string _email;
        private string _emailConfirmation;
        private ElementInteractiveTextInputViewModel _emailTextInputViewModel;
        private ElementValidatedTextInputViewModel _passwordTextInputViewModel;
        private ElementInteractiveTextInputViewModel _confirmEmailTextInputViewModel;
        private ElementActionViewModel _continueActionViewModel;
        private ElementCheckBoxViewModel _checkBoxViewModel;
        private RegistrationOperationModel _operationModel;
        /// <summary>
        /// Mirrors the continue button's Enabled value so EvaluateActionEnablement can detect
        /// changes. It defaults to false.
        /// </summary>
        private bool _isActionEnabled;
        private readonly ISelfRegistrationBehavior _selfRegistrationBehavior;
        private readonly IPasswordValidator _passwordValidator;
        private readonly ITermsDetailMapper _termsDetailMapper;
        private readonly IRegistrationResources _registrationResources;

        #endregion
    }
}
