/*
 * Builds the fast-track registration screen as three keyed sections of element view models, and
 * wires their input and buttons to callbacks supplied in a FastTrackRegistrationOperationModel.
 * CreateElementSections must run first, because it stores the model and creates the text input and
 * continue button that the other methods later read and change. As the user types, the stored code
 * is updated and the continue button is enabled or disabled, with the change pushed through the
 * model's ElementUpdater. Button taps are forwarded to the model's async actions, while
 * ValidateCode separately checks the Code property through the registration behaviour.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Authentication.Registration;
using Bellalin.Mobile.Models.User;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class FastTrackRegistrationOperation : BaseViewModelOperation, IFastTrackRegistrationOperation
    {
        /// <summary>
        /// These keys identify the three sections returned by CreateElementSections.
        /// SecondSectionKey is also passed to ElementUpdater when the continue button changes,
        /// since that section holds the button.
        /// </summary>
        private const int MainSectionKey = 0;
        private const int SecondSectionKey = 1;
        private const int LastSectionKey = 2;

        /// <summary>
        /// Holds the latest pre-filled or typed code and drives the continue button's enabled
        /// state. It is not what a tap validates, which reads the input's Text.
        /// </summary>
        private string _fastTrackActivationCode;

        /// <summary>
        /// Holds the enabled state last pushed to the continue button, so that
        /// EvaluateActionEnablement sends an update only when the state flips.
        /// </summary>
        private bool _isActionEnabled;
        private FastTrackRegistrationOperationModel _operationModel;

        /// <summary>
        /// Created in CreateElementSections. The input callbacks and
        /// UpdateFastTrackValidationErrorMessage dereference it, so calling them earlier throws
        /// NullReferenceException.
        /// </summary>
        private ElementInteractiveTextInputViewModel _activationCodeTextInputModel;
        private ElementActionViewModel _continueActionViewModel;

        private readonly IFastTrackRegistrationResources _fastTrackRegistrationResources;
        private readonly IUserRegistrationBehavior _userRegistrationBehavior;

        public string Code { get; set; }

        public FastTrackRegistrationOperation(IUserRegistrationBehavior userRegistrationBehavior,
                                              IFastTrackRegistrationResources fastTrackRegistrationResources)
        {
            _userRegistrationBehavior = userRegistrationBehavior;
            _fastTrackRegistrationResources = fastTrackRegistrationResources;
        }

        /// <summary>
        /// Validates whatever the caller last assigned to Code. Nothing in this class assigns it,
        /// so it does not follow the text typed into the input.
        /// </summary>
        public Task<UserRegistrationCodeValidationStatus> ValidateCode() => _userRegistrationBehavior.ValidateRegistrationCode(Code);

        /// <summary>
        /// Shows an error under the activation code input. OnActivationCodeInput clears it again on
        /// the next text change.
        /// </summary>
        public void UpdateFastTrackValidationErrorMessage(string errorMessage) => _activationCodeTextInputModel.ErrorText = errorMessage;

        public IList<ElementSectionViewModel> CreateElementSections(FastTrackRegistrationOperationModel operationModel)
        {
            // Seeds the state from the model, so a pre-filled code starts with the continue button
            // enabled, and later typing is compared against this starting flag.
            _operationModel = operationModel;
            _fastTrackActivationCode = _operationModel.InitialFastTrackCode;
            _isActionEnabled = _fastTrackActivationCode.IsNotNullOrEmpty();

            ElementMargins labelMargins = new ElementMargins(ElementMargin.MarginMedium, ElementMargin.MarginLarge, ElementMargin.MarginMedium, ElementMargin.MarginSmall);

            // Pre-fills the input with the initial code and routes each text change to
            // OnActivationCodeInput.
            _activationCodeTextInputModel = new ElementInteractiveTextInputViewModel(_fastTrackRegistrationResources.ActivationCodeHint, OnActivationCodeInput, true, operationModel.InitialFastTrackCode, inputMaskType: InputMaskType.Default, elementMargins: new ElementMargins(ElementMargin.MarginMedium, ElementMargin.MarginNone, ElementMargin.MarginMedium, ElementMargin.MarginNone), dataContext: _fastTrackRegistrationResources.InputActivationCodeIdentifier);
            // The continue button runs ValidateFastTrackCodeCommand. Its starting Enabled matches
            // _isActionEnabled.
            _continueActionViewModel = new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<string>(ValidateFastTrackCodeCommand), CallToActionStyleType.Filled, _fastTrackRegistrationResources.Continue,
                elementMargins: new ElementMargins(ElementMargin.MarginMedium, ElementMargin.MarginLarge, ElementMargin.MarginMedium, ElementMargin.MarginLarge),
                dataContext: _fastTrackRegistrationResources.ButtonFastTrackRegisterIdentifier) { Enabled = _fastTrackActivationCode.IsNotNullOrEmpty() };

            // The sections are, in order: the heading and explanation; the code entry with its
            // continue button; and the no-code text with the create-account and help buttons,
            // which start enabled.
            return new List<ElementSectionViewModel>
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
                                new ElementTextViewModel(_fastTrackRegistrationResources.EnterActivationCode, ElementTextStyle.H6, labelMargins, dataContext: _fastTrackRegistrationResources.LabelEnterActivationCodeIdentifier),
                                new ElementTextViewModel(_fastTrackRegistrationResources.ActivationCodeInfo, ElementTextStyle.BodyText, new ElementMargins(ElementMargin.MarginMedium, ElementMargin.MarginSmall, ElementMargin.MarginMedium, ElementMargin.MarginLarge), dataContext: _fastTrackRegistrationResources.LabelActivationCodeInfoIdentifier)
                            }
                        }
                    }
                },
                new ElementSectionViewModel
                {
                    SectionKey = SecondSectionKey,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            Elements = new List<ElementViewModel>
                            {
                                new ElementTextViewModel(_fastTrackRegistrationResources.ActivationCode, ElementTextStyle.H5, new ElementMargins(ElementMargin.MarginMedium, ElementMargin.MarginLarge, ElementMargin.MarginMedium, ElementMargin.MarginSmall)),
                                _activationCodeTextInputModel,
                                _continueActionViewModel
                            }
                        }
                    }
                },
                new ElementSectionViewModel
                {
                    SectionKey = LastSectionKey,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            Elements = new List<ElementViewModel>
                            {
                                new ElementTextViewModel(_fastTrackRegistrationResources.NoActivationCode, ElementTextStyle.BodyText, new ElementMargins(ElementMargin.MarginMedium, ElementMargin.MarginNone, ElementMargin.MarginMedium, ElementMargin.MarginNone), Alignment.Center, dataContext: _fastTrackRegistrationResources.LabelNoActivationCodeIdentifier),
                                new ElementActionViewModel(
                                    new NonMvvmCrossAsyncCommand<string>(RegisterFastTrackCommand),
                                    CallToActionStyleType.BorderedWithSecondaryColorScheme,
                                    _fastTrackRegistrationResources.CreateAccount,
                                    elementMargins: new ElementMargins(ElementMargin.MarginMedium, ElementMargin.MarginLarge, ElementMargin.MarginMedium, ElementMargin.MarginSmall),
                                    dataContext: _fastTrackRegistrationResources.ButtonRegisterIdentifier) { Enabled = true },
                                new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(StartHelpJourneyCommand), CallToActionStyleType.Clear, _fastTrackRegistrationResources.StartHelpJourney, elementMargins: new ElementMargins(ElementMargin.MarginMedium, ElementMargin.MarginNone, ElementMargin.MarginMedium, ElementMargin.MarginSmall), dataContext: _fastTrackRegistrationResources.ButtonStartHelpJourneyIdentifier) { Enabled = true },
                            }
                        }
                    }
                },
            };
        }

        private void OnActivationCodeInput(string context, string activationCode)
        {
            // An error shown for the previous value no longer applies once the text changes.
            _activationCodeTextInputModel.ErrorText = null;

            _fastTrackActivationCode = activationCode;

            EvaluateActionEnablement();
        }

        private void EvaluateActionEnablement()
        {
            var isActionEnabled = _fastTrackActivationCode.IsNotNullOrEmpty();

            // For example, typing the first character into an empty input flips the flag from
            // false to true and sends one update. A second character leaves it true and sends
            // none, and deleting back to empty sends one update that disables the button.
            if (isActionEnabled != _isActionEnabled)
            {
                _isActionEnabled = isActionEnabled;

                _continueActionViewModel.Enabled = _isActionEnabled;

                // Pushes the changed button to the view through the model's ElementUpdater,
                // addressed by the key of the section that contains it.
                _operationModel.ElementUpdater.UpdateElement(SecondSectionKey, null, _continueActionViewModel);
            }
        }

        private async Task ValidateFastTrackCodeCommand(string context)
        {
            // Passes the input's current Text, not _fastTrackActivationCode or Code, to the
            // model's validate action.
            await _operationModel.ValidateFastTrackCodeAction.Invoke(_activationCodeTextInputModel.Text);
        }

        private async Task RegisterFastTrackCommand(string context)
        {
            // Raises the input's IsInputSelectedChanged with false, when a handler is attached,
            // before the register action runs.
            _activationCodeTextInputModel.IsInputSelectedChanged?.Invoke(this, false);
            await _operationModel.RegisterFastTrackAction.Invoke();
        }

        private async Task StartHelpJourneyCommand(string context)
        {
            // Forwards the tap to the model's help action. The command's string context is not
            // used.
            await _operationModel.StartHelpJourneyAction.Invoke();
        }
    }
}
