/*
 * Builds a password recovery form as element sections: headings and text, a username input with a
 * forgotten-username link, a date-of-birth input, and a Continue button alone in a second section.
 * CreateElementSections must run first, since it stores the context model and creates the input
 * and button view models that the callbacks and ClearInputs use. Each input callback stores its
 * value in Username or DateOfBirth and then recomputes whether Continue is enabled, pushing the
 * button through the context's element updater only when that state flips. Continue parses the
 * stored date, requests an activation code, passes the result to the context's result callback and
 * then runs the context's continue command.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Authentication.Recovery;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Attributes;
using Bellalin.Mobile.ViewModels.Resources.Recovery;

namespace Bellalin.Mobile.ViewModels.Operations.Recovery
{
    [ExcludeFromIntegrationCoverage]
	public class PasswordRecoveryDetailsOperation : BaseViewModelOperation, IPasswordRecoveryDetailsOperation
	{
        /// <summary>
        /// Passed as the data context of the forgotten-username link element.
        /// </summary>
        private const string UsernameRecoveryIdentifier = "ButtonUsernameRecovery";
        private const string InputUsernameIdentifier = "InputUsername";
        private const string InputDateOfBirthIdentifier = "InputDateOfBirth";
       
        private ElementActionViewModel _continueActionViewModel;
        private ElementInteractiveTextInputViewModel _usernameInputViewModel;
        private ElementDateInputViewModel _dateInputViewModel;

		private CredentialsRecoveryOperationModel _contextOperationModel;
        /// <summary>
        /// Last enabled state given to the Continue button. It starts false, so the first build
        /// shows a disabled button, and UpdateContinueAction compares against it so the element
        /// updater is only called on an actual change.
        /// </summary>
        private bool _isActionEnabled;

        private readonly IPasswordRecoveryBehavior _passwordRecoveryBehavior;
        private readonly IAppInfo _appInfo;
        private readonly IPasswordRecoveryResources _resources;

        public string Username { get; private set; }

        /// <summary>
        /// Write-only: assigning replaces the shown input text and Username and re-evaluates
        /// Continue, but is dropped before CreateElementSections has created the username input.
        /// </summary>
        public string DisplayUsername
        {
            set { UpdateDisplayUsername(value); }
        }

        public string DateOfBirth { get; private set; }

        public PasswordRecoveryDetailsOperation(
            IPasswordRecoveryBehavior passwordRecoveryBehavior,
            IAppInfo appInfo,
            IPasswordRecoveryResources resources)
		{
            _passwordRecoveryBehavior = passwordRecoveryBehavior;
            _appInfo = appInfo;
            _resources = resources;
		}

		/// <summary>
		/// Every call replaces the stored context and all three input and button view models, so
		/// later callbacks act on the most recent build.
		/// </summary>
		public IList<ElementSectionViewModel> CreateElementSections(CredentialsRecoveryOperationModel context)
		{
            _contextOperationModel = context;

            // Only wires the RequestActivationCodeStartedEvent handler when the context supplies
            // an OnForgottenPasswordStarted callback, which the handler invokes.
            ConnectForgottenPasswordStartedCallback();

	        var marginsTighter = new ElementMargins(ElementMargin.Large, ElementMargin.Medium, ElementMargin.Large, ElementMargin.None);
            var marginsTop = new ElementMargins(ElementMargin.Large, ElementMargin.Small, ElementMargin.Large, ElementMargin.None);

            // Enabled takes the cached flag rather than recomputing from Username and DateOfBirth.
            _continueActionViewModel = new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<string>(ContinueAction), 
                CallToActionStyleType.Primary, 
                _resources.Continue, null, ElementTextStyle.Body, new ElementMargins(ElementMargin.Large, ElementMargin.Medium))
            {
                Enabled = _isActionEnabled
            };

            _usernameInputViewModel = new ElementInteractiveTextInputViewModel(
            _resources.RecoverYourPasswordUsernameHint,
            OnUsernameInput,
            true,
            context.DiscoveredUsername,
            null,
            null,
            false,
            marginsTop,
            InputUsernameIdentifier,
            false,
	        InputMaskType.Username,
	        true);
            // Username is seeded with the same discovered value shown in the input, so entering
            // only a date can enable Continue without retyping the name.
            Username = context.DiscoveredUsername;

            // The date input starts without a value; DateOfBirth changes only through OnDobInput
            // or ClearInputs.
            _dateInputViewModel = new ElementDateInputViewModel(
                null,
                _resources.RecoverYourPasswordDobHint,
                null,
                OnDobInput,
                marginsTop,
                InputDateOfBirthIdentifier
            );

            return new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    // Section key 0 carries the text and inputs; key 1 holds just the Continue
                    // button, which is the section index UpdateContinueAction passes to
                    // UpdateElement.
                    SectionKey = 0,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            Elements = new List<ElementViewModel>
                            {
                                new ElementTextViewModel(
                                    _resources.RecoverYourPassword,
                                    ElementTextStyle.Title,
                                    elementMargins: marginsTighter
                                ),
                                new ElementTextViewModel(
                                    _resources.RecoverYourPasswordDetail,
                                    ElementTextStyle.Body,
                                    elementMargins: marginsTop
                                ),
                                new ElementTextViewModel(
                                    _resources.RecoverYourPasswordUsernameTitle,
                                    ElementTextStyle.Heading,
                                    elementMargins: marginsTighter
                                ),
                                new ElementTextViewModel(
                                    _resources.RecoverYourPasswordUsernameDetail,
                                    ElementTextStyle.Body,
                                    elementMargins: marginsTop
                                ),
                                _usernameInputViewModel,
                                new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>>
                                {
	                                new KeyValuePair<string, IAsyncCommand>(
	                                    key: _resources.ForgottenUsername,
	                                    value: new NonMvvmCrossAsyncCommand(ForgottenUsernameAction)
	                                )
                                }, _resources.ForgottenUsername, false, marginsTop, ElementTextStyle.Width, dataContext: UsernameRecoveryIdentifier),
                                new ElementTextViewModel(
                                    _resources.RecoverYourPasswordDobTitle,
                                    ElementTextStyle.Heading,
                                    elementMargins: marginsTighter
                                ),
                                new ElementTextViewModel(
                                    _resources.RecoverYourPasswordDobDetail,
                                    ElementTextStyle.Body,
                                    elementMargins: marginsTop
                                ),
                                _dateInputViewModel,
                            }
                        },
                        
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
                                _continueActionViewModel
                            }
                        }
                    }
                }
            };
		}

        /// <summary>
        /// The username is cleared through UpdateDisplayUsername so the input text, Username and
        /// button state change together; after the date is cleared, the final recompute disables
        /// Continue because both values are empty.
        /// </summary>
        public void ClearInputs()
        {
            UpdateDisplayUsername(string.Empty);

            _dateInputViewModel.Clear();
            DateOfBirth = null;
            UpdateContinueAction();
        }

        private void ConnectForgottenPasswordStartedCallback()
        {
            if (_contextOperationModel.OnForgottenPasswordStarted != null)
            {
                SubscribeToEvent<RequestActivationCodeStartedEvent>(ConsumeOnForgottenPasswordStarted);
            }
        }

        private async Task ContinueAction(string context)
        {
            // The parse result is not checked: if DateOfBirth does not match the short date format
            // exactly, dob stays DateTime.MinValue and that value is sent in the request.
            DateTime.TryParseExact(DateOfBirth,
                DateTimeValueConverterStrings.ShortDateFormatString,
                CultureInfo.InvariantCulture,
                DateTimeStyles.None,
                out var dob);

            // Uses the latest stored Username, not necessarily the discovered one, along with the
            // parsed date and the app id.
            var result = await _passwordRecoveryBehavior.RequestActivationCode(Username, dob, _appInfo.AppId);
            
            // The request result reaches the context's result callback before ContinueCommand
            // runs, and ContinueCommand is skipped when the context has none.
            await TaskUtils.SafelyExtractTask(_contextOperationModel.OnForgottenPasswordResult, result);
            if (_contextOperationModel.ContinueCommand != null)
            {
                await _contextOperationModel.ContinueCommand.ExecuteAsync();
            }
        }

        /// <summary>
        /// Does nothing when the context has no ForgottenUsernameCommand.
        /// </summary>
        private async Task ForgottenUsernameAction()
        {
            if (_contextOperationModel.ForgottenUsernameCommand != null)
            {
                await _contextOperationModel.ForgottenUsernameCommand.ExecuteAsync();
            }
        }

        /// <summary>
        /// Only subscribed when OnForgottenPasswordStarted was non-null at the time
        /// CreateElementSections ran.
        /// </summary>
        private async Task ConsumeOnForgottenPasswordStarted(RequestActivationCodeStartedEvent evt)
        {
            await _contextOperationModel.OnForgottenPasswordStarted();
        }

        /// <summary>
        /// The context argument from the date input is ignored; only the date text is kept.
        /// </summary>
        private void OnDobInput(string context, string date)
        {
            DateOfBirth = date;
            
            UpdateContinueAction();
        }

        /// <summary>
        /// The context argument from the username input is ignored; only the typed text is kept.
        /// </summary>
        private void OnUsernameInput(string context, string username)
        {
            Username = username;

            UpdateContinueAction();
        }

        private void UpdateContinueAction()
        {
            // Both values must be non-empty: for example Username "anna" with DateOfBirth still
            // null gives false, and entering a date then flips it to true.
            var isEnabled = Username.IsNotNullOrEmpty() && DateOfBirth.IsNotNullOrEmpty();
            if (isEnabled != _isActionEnabled)
            {
                _isActionEnabled = isEnabled;
                _continueActionViewModel.Enabled = _isActionEnabled;
                // Section 1 is re-rendered with the same button view model, now carrying the new
                // Enabled value.
                _contextOperationModel.ElementUpdater.UpdateElement(1, null, _continueActionViewModel);
            }
        }

        private void UpdateDisplayUsername(string username)
        {
            // Before CreateElementSections there is no input to update, so Username and the button
            // state are left untouched.
            if (_usernameInputViewModel != null)
            {
                _usernameInputViewModel.InputText = username;

                Username = username;
                UpdateContinueAction();
            }
        }
	}
}
