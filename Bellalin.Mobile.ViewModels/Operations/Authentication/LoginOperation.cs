/*
 * Drives the login screen: CreateElementSections stores the caller's LoginOperationModel and
 * builds two sections of inputs, links and a login button, and Initialize then picks at most one
 * automatic login path (after an MFA password reset, with supplied credentials, or biometrics).
 * Username and Password are filled from the context, the stored registered user or the input
 * callbacks, and the login button is enabled only while both are non-empty. Each authentication
 * result is routed to the context's success, MFA or failure callback. CreateElementSections must
 * run before Initialize, because Initialize writes to the username input and reaches the context
 * through its callbacks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Authentication;
using Bellalin.Mobile.Models.Biometrics;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Login;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class LoginOperation : BaseViewModelOperation, ILoginOperation
    {
        /// <summary>
        /// Data context tags attached to the login button and the two inputs so each element can be
        /// identified.
        /// </summary>
        private const string LoginActionDataContext = "LoginActionDataContext";
        private const string UsernameDataContext = "InputUsername";
        private const string PasswordDataContext = "InputPassword";
        /// <summary>
        /// Section keys; BottomSectionKey also tells the element updater which section holds the
        /// login button when its enablement changes.
        /// </summary>
        private const int TopSectionKey = 0;
        private const int BottomSectionKey = 1;

        public string Username { get; set; }

        public string Password { get; set; }

        public bool HasCredentialsError { get; set; } = false;

        /// <summary>
        /// Last enablement pushed to the login button; RethinkActionEnablement compares against it
        /// so an update is sent only on a change.
        /// </summary>
        private bool _isActionEnabled = false;
        
        private ElementActionViewModel _loginElementActionModel;

        /// <summary>
        /// Set by CreateElementSections and read on every callback path, so it must be assigned
        /// before Initialize runs or any input arrives.
        /// </summary>
        private LoginOperationModel _context;

        /// <summary>
        /// Kept so Initialize can show a username loaded from the repository in the visible field.
        /// </summary>
        private ElementInteractiveTextInputViewModel _usernameInput;
        
        /// <summary>
        /// Becomes true at the end of the first Initialize, so the repository lookup and the
        /// credential auto-login run only on that first call; the biometrics branch can still run
        /// on later calls.
        /// </summary>
        private bool _hasConsideredLogin = false;
        private readonly ILoginResources _loginResources;
        private readonly IOAuthAccountBehavior _accountBehavior;
        private readonly IBasicRepository<AppUser> _userRepository;

        public LoginOperation(ILoginResources loginResources, IOAuthAccountBehavior accountBehavior, IBasicRepository<AppUser> userRepository)
        {
            _loginResources = loginResources;
            _accountBehavior = accountBehavior;
            _userRepository = userRepository;
        }

        /// <summary>
        /// Example: loginWithoutCredentials true with Username "jo" takes the post-reset login;
        /// loginWithoutCredentials false with both fields filled on the first call logs in with
        /// them; otherwise the biometric status decides what happens.
        /// </summary>
        public async Task Initialize(bool loginWithoutCredentials)
        {
            // Only when nothing is known yet and on the first pass: the stored registered user's
            // name, or null if none is stored, fills both the property and the visible input.
            if (Username.IsNullOrEmpty() && !_hasConsideredLogin)
            {
                var user = await _userRepository.Get<RegisteredUser>();
                _usernameInput.InputText = Username = user?.Username;
                RethinkActionEnablement();
            }

            // With loginWithoutCredentials true but an empty Username, control falls through to
            // the checks below.
            if (loginWithoutCredentials && Username.IsNotNullOrEmpty())
            {
                var loginWithoutCredentialsResult = await _accountBehavior.UserLoginAfterMfaPasswordReset(Username);
                await ProcessAuthenticationResult(loginWithoutCredentialsResult);
            }
            else if (Password.IsNotNullOrEmpty() && Username.IsNotNullOrEmpty() && !_hasConsideredLogin)
            {
                await OnLogin(null);
            }
            else
            {
                // Statuses other than the three listed cases do nothing.
                switch (_accountBehavior.GetBiometricsStatus())
                {
                    case BiometricStatus.Available:
                        var result = await _accountBehavior.UserLoginBiometrics();
                        await ProcessAuthenticationResult(result);
                        break;
                    case BiometricStatus.UnavailableDisabled:
                        await SafelyExecuteBiometricsDisabledCommand();
                        break;
                    case BiometricStatus.UnavailableLockedOut:
                        // A lockout is reported first and then handled the same way as disabled
                        // biometrics.
                        _accountBehavior.BiometricsReportLockedOutError();
                        await SafelyExecuteBiometricsDisabledCommand();
                        break;
                }
            }

            _hasConsideredLogin = true;
        }

        /// <summary>
        /// Values already held in Username and Password win over the context's; only null is
        /// replaced, so an empty string already set is kept.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(LoginOperationModel context)
        {
            _context = context;
            
            Username = Username ?? context.Username;
            Password = Password ?? context.Password;

            // The stage callback is subscribed only if it is set at this moment; assigning it on
            // the context later has no effect.
            ConnectEventsToCallbacks();

            // The login button runs OnLogin and starts with the last computed enablement, which is
            // false until RethinkActionEnablement has seen both fields filled.
            _loginElementActionModel = new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(OnLogin), CallToActionStyleType.None, _loginResources.Login, elementMargins: new ElementMargins(left: ElementMargin.Huge, top: ElementMargin.None, right: ElementMargin.Huge, bottom: ElementMargin.Huge))
            {
                DataContext = LoginActionDataContext,
                Enabled = _isActionEnabled
            };

            _usernameInput = new ElementInteractiveTextInputViewModel(placeholderText: _loginResources.EmailAddressOrUsernamePlaceholder, onInput: OnUsernameInput, isEnabled: true, text: Username, elementMargins: new ElementMargins(left: ElementMargin.Huge, top: ElementMargin.None, right: ElementMargin.Huge, bottom: ElementMargin.Huge), dataContext:UsernameDataContext, inputMaskType: InputMaskType.Email);
            return new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    SectionKey = TopSectionKey,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            Elements = new List<ElementViewModel>
                            {
                                new ElementTextViewModel(_loginResources.EmailAddressOrUsername, ElementTextStyle.Label1, new ElementMargins(left: ElementMargin.Huge, top: ElementMargin.Small, right: ElementMargin.Huge, bottom: ElementMargin.Tiny)),
                                _usernameInput,
                                new ElementTextViewModel(_loginResources.Password, ElementTextStyle.Label1, new ElementMargins(left: ElementMargin.Huge, top: ElementMargin.None, right: ElementMargin.Huge, bottom: ElementMargin.Tiny)),
                                new ElementInteractiveTextInputViewModel(placeholderText: _loginResources.EnterPassword, onInput: OnPasswordInput, isEnabled: true, text: Password, isObfuscated: true, elementMargins: new ElementMargins(left: ElementMargin.Huge, top: ElementMargin.None, right: ElementMargin.Huge, bottom: ElementMargin.Huge), dataContext:PasswordDataContext, isPasswordVisibilityButtonEnabled: true, inputMaskType: InputMaskType.None)
                            }
                        }
                    }
                },
                new ElementSectionViewModel
                {
                    SectionKey = BottomSectionKey,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            // Bottom section: terms-of-use link, the login button, and the
                            // forgotten-details text button, the links and that button passing
                            // straight through to the context's commands.
                            Elements = new List<ElementViewModel>
                            {
                                new ElementLinksViewModel(
                                new List<KeyValuePair<string, IAsyncCommand>> { new KeyValuePair<string, IAsyncCommand>(_loginResources.TermsOfUse, new NonMvvmCrossAsyncCommand(context.TermsOfUseCommand)) }, _loginResources.LoginTermsOfUse, true, new ElementMargins(left: ElementMargin.Huge, top: ElementMargin.None, right: ElementMargin.Huge, bottom: ElementMargin.Huge)),
                                _loginElementActionModel,
                                new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(context.ForgottenDetailsCommand), CallToActionStyleType.Text, _loginResources.ForgotPassword, elementMargins: new ElementMargins(left: ElementMargin.Huge, top: ElementMargin.None, right: ElementMargin.Huge, bottom: ElementMargin.Small))
                            }
                        }
                    }
                }
            };
        }

        private void ConnectEventsToCallbacks()
        {
            if (_context.OnLoginProcessStageChanged != null)
            {
                SubscribeToEvent<LoginProcessStageChangedEvent>(async evt =>
                {
                    await _context.OnLoginProcessStageChanged(evt.Stage);
                });
            }
        }

        /// <summary>
        /// The command argument is ignored, and Initialize calls this with null; the login uses
        /// whatever Username and Password hold at that moment.
        /// </summary>
        private async Task OnLogin(string arg)
        {
            var result = await _accountBehavior.UserLogin(Username, Password);
            await ProcessAuthenticationResult(result);
        }

        /// <summary>
        /// NoError goes to OnLoginSuccess, MfaError to OnMfaRequired, and every other status to
        /// OnLoginFailed with the error and method; when the matching callback is unset the result
        /// is dropped silently.
        /// </summary>
        private async Task ProcessAuthenticationResult(OAuthAuthenticationResult result)
        {
            if (result.Status == AuthenticationStatus.NoError)
            {
                if (_context.OnLoginSuccess != null)
                {
                    await _context.OnLoginSuccess();
                }
            }
            else if (result.Status == AuthenticationStatus.MfaError)
            {
                if(_context.OnMfaRequired != null)
                {
                    await _context.OnMfaRequired();
                }
            }
            else if (_context.OnLoginFailed != null)
            {
                await _context.OnLoginFailed(result.LoginProcessError, result.AuthenticationMethod);
            }
        }

        /// <summary>
        /// Returns an already completed task when no disabled-biometrics handler is set.
        /// </summary>
        private Task SafelyExecuteBiometricsDisabledCommand() => _context.BiometricsDisabledCommand != null ? _context.BiometricsDisabledCommand() : Task.CompletedTask;

        /// <summary>
        /// The input callbacks keep the properties in step with the fields and re-evaluate the
        /// login button after each change.
        /// </summary>
        private void OnUsernameInput(string context, string username)
        {
            Username = username;
            RethinkActionEnablement();
        }

        private void OnPasswordInput(string context, string password)
        {
            Password = password;
            RethinkActionEnablement();
        }

        /// <summary>
        /// Enabled only when both fields are non-empty. Example: Username "jo" with an empty
        /// Password gives false; typing "x" as the password gives true, which differs from the
        /// stored false, so the button is updated and refreshed in the bottom section; typing a
        /// second character leaves it true and sends no update.
        /// </summary>
        private void RethinkActionEnablement()
        {
            var isEnabled = Username.IsNotNullOrEmpty() && Password.IsNotNullOrEmpty();

            if (isEnabled != _isActionEnabled)
            {
                _isActionEnabled = isEnabled;
                _loginElementActionModel.Enabled = _isActionEnabled;
                _context.ElementUpdater.UpdateElement(BottomSectionKey, collectionContext: null, elementViewModel: _loginElementActionModel);
            }
        }
    }

    /// <summary>
    /// Caller-supplied inputs for LoginOperation: optional seed credentials and the callbacks it
    /// invokes for navigation, stage changes and login outcomes.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public sealed class LoginOperationModel : ElementViewModelOperationModel
    {
        public Func<Task> TermsOfUseCommand { get; set; }

        public Func<string, Task> ForgottenDetailsCommand { get; set; }

        public Func<Task> BiometricsDisabledCommand { get; set; }

        /// <summary>
        /// Seed values, used only when the operation's own Username or Password is still null.
        /// </summary>
        public string Username { get; set; }

        public string Password { get; set; }

        public Func<LoginProcessStage, Task> OnLoginProcessStageChanged { get; set; }

        public Func<Task> OnLoginSuccess { get; set; }

        public Func<LoginProcessError, AuthenticationMethod, Task> OnLoginFailed { get; set; }

        public Func<Task> OnMfaRequired { get; set; }
    }
}
