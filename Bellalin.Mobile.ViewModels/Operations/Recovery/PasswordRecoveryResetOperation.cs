/*
 * Builds a screen with a title, a heading and a password input whose validity comes from the
 * injected validator's rules. A second section holds a confirm button that starts disabled. Each
 * keystroke reads the input's IsValid, copies it to the button and pushes the button to the
 * model's element updater. Tapping confirm sends the model's activation code and the typed text to
 * UpdatePassword, hands the result to the model's callback, then runs ContinueCommand if present.
 * CreateElementSections must run first, since it stores the model, subscribes to
 * UpdatePasswordStartedEvent when a started callback exists, and creates the input and button the
 * other members use.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Behaviors.Authentication.Recovery;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Attributes;
using Bellalin.Mobile.ViewModels.Operations.PasswordValidation;
using Bellalin.Mobile.ViewModels.Resources.Recovery;

namespace Bellalin.Mobile.ViewModels.Operations.Recovery
{
	/// <summary>
	/// Final recovery step: collects a new password, validates it and submits it with the
	/// activation code from the operation model.
	/// </summary>
	[ExcludeFromIntegrationCoverage]
	public class PasswordRecoveryResetOperation : BaseViewModelOperation, IPasswordRecoveryResetOperation
    {
        /// <summary>
        /// Assigned to the confirm button's DataContext, so the button carries this tag as its data
        /// context.
        /// </summary>
        private const string ResetPasswordActionDataContext = "ResetPasswordActionDataContext";

	    private readonly IPasswordRecoveryBehavior _passwordRecoveryBehavior;
        private readonly IPasswordValidator _passwordValidator;
        private readonly IPasswordRecoveryResources _resources;

        /// <summary>
        /// Set by CreateElementSections; the event handler, the enablement check and the reset
        /// action all read it, so none of them may run earlier.
        /// </summary>
        private CredentialsRecoveryOperationModel _operationModel;

		/// <summary>
		/// Built from the validator's rules; its IsValid drives the confirm button, and its Text is
		/// the password that gets submitted.
		/// </summary>
		private ElementValidatedTextInputViewModel _passwordTextInputViewModel;
		/// <summary>
		/// Created disabled; only EvaluateActionEnablement changes its Enabled flag afterwards.
		/// </summary>
		private ElementActionViewModel _resetPasswordActionViewModel;

		/// <summary>
		/// Key of the section holding the confirm button; EvaluateActionEnablement updates this
		/// section, so both must stay equal.
		/// </summary>
		private const int SectionKey = 1;

		/// <summary>
		/// Only stores the dependencies; the validator is used later, when CreateElementSections
		/// asks it for rules.
		/// </summary>
		public PasswordRecoveryResetOperation(
			IPasswordRecoveryBehavior passwordRecoveryBehavior, 
			IPasswordRecoveryResources resources, 
			IPasswordValidator passwordValidator)
        {
            _passwordRecoveryBehavior = passwordRecoveryBehavior;
            _resources = resources;
	        _passwordValidator = passwordValidator;
        }

		/// <summary>
		/// Reads the entered text through the interactive input base type of the validated input.
		/// </summary>
		public string Password => ((ElementInteractiveTextInputViewModel)_passwordTextInputViewModel).Text;

        public IList<ElementSectionViewModel> CreateElementSections(CredentialsRecoveryOperationModel operationModel)
        {
	        _operationModel = operationModel;

	        // The subscription is made before the input and button exist; its handler reads only
	        // the model, so it does not depend on them.
	        ConnectUpdatePasswordStartedCallback();

            var marginsTop = new ElementMargins(ElementMargin.Large, ElementMargin.Medium, ElementMargin.Large, ElementMargin.None);

	        _passwordTextInputViewModel = new ElementValidatedTextInputViewModel(
		        _passwordValidator.CreateValidationRules(false),
		        _resources.EnterPassword,
		        OnPasswordInput,
		        true,
		        elementMargins: new ElementMargins(ElementMargin.Large, ElementMargin.Small, ElementMargin.Large, ElementMargin.None),
		        isObfuscated: true);

	        // Enabled is fixed to false here, unlike the details step, which copies a stored flag.
	        // A rebuilt screen therefore shows confirm off until the next keystroke runs the
	        // check.
	        _resetPasswordActionViewModel = new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<string>(ResetPasswordAction), 
                CallToActionStyleType.Primary, 
                _resources.ConfirmPassword,
		        elementMargins: new ElementMargins(ElementMargin.Large, ElementMargin.Large, ElementMargin.Large, ElementMargin.Medium))
	        {
		        DataContext = ResetPasswordActionDataContext,
		        Enabled = false
	        };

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
                                new ElementTextViewModel(
                                    _resources.ResetYourPassword,
                                    ElementTextStyle.Title,
                                    elementMargins: marginsTop
                                ),
                                new ElementTextViewModel(
                                    _resources.CreateNewPassword,
                                    ElementTextStyle.Heading,
                                    elementMargins: marginsTop
                                ),
                                _passwordTextInputViewModel,
                            }
                        },
                    }
                },
                new ElementSectionViewModel
                {
                    SectionKey = SectionKey,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            Elements = new List<ElementViewModel>
                            {
                                _resetPasswordActionViewModel
                            }
                        }
                    }
                }
            };
        }

        private void ConnectUpdatePasswordStartedCallback()
        {
            // Subscribes only when a started callback exists, so the handler never calls a null
            // delegate.
            if (_operationModel.OnUpdatePasswordStarted != null)
            {
                SubscribeToEvent<UpdatePasswordStartedEvent>(ConsumeOnForgottenPasswordStarted);
            }
        }

	    /// <summary>
	    /// The password argument is not stored; validity is read back from the input view model
	    /// instead.
	    /// </summary>
	    private void OnPasswordInput(string context, string password)
	    {
		    EvaluateActionEnablement();
	    }

	    private void EvaluateActionEnablement()
	    {
		    // Runs on every keystroke and refreshes the button each time, even when enablement is
		    // unchanged.
		    _resetPasswordActionViewModel.Enabled = _passwordTextInputViewModel.IsValid;
		    // Uses SectionKey so the refresh targets the section that was built around the confirm
		    // button.
		    _operationModel.ElementUpdater.UpdateElement(SectionKey, null, _resetPasswordActionViewModel);
	    }

	    /// <summary>
	    /// The button becomes enabled only after a keystroke finds the input valid, so the text
	    /// sent here passed the rules at the last check.
	    /// </summary>
	    private async Task ResetPasswordAction(string arg)
	    {
		    // The activation code must already be set on the operation model by an earlier step
		    // when this runs.
		    var result = await _passwordRecoveryBehavior.UpdatePassword(_operationModel.ActivationCode, ((ElementInteractiveTextInputViewModel)_passwordTextInputViewModel).Text);

		    // The result goes to the caller's callback before ContinueCommand runs, the order used
		    // on the other two steps.
		    await TaskUtils.SafelyExtractTask(_operationModel.OnUpdatePasswordResult, result);
		    // Without a ContinueCommand the screen stays in place once the result callback has
		    // finished.
		    if (_operationModel.ContinueCommand != null)
		    {
			    await _operationModel.ContinueCommand.ExecuteAsync();
		    }
		}

	    /// <summary>
	    /// Handles UpdatePasswordStartedEvent; it is reached only because the subscription is made
	    /// when OnUpdatePasswordStarted is non-null.
	    /// </summary>
	    private async Task ConsumeOnForgottenPasswordStarted(UpdatePasswordStartedEvent evt)
		{
			await _operationModel.OnUpdatePasswordStarted();
		}
	}
}
