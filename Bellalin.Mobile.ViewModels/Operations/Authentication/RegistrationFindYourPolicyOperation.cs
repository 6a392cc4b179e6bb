/*
 * Builds the final sign-up screen as two element sections: the first holds a step counter,
 * headings, a policy number help link and the policy number input, and the second holds the
 * Register button and a help button. Each change to the input goes through OnPolicyNumberInput
 * into PolicyNumber, and EvaluateActionEnablement switches the Register button on or off and
 * redraws it through the operation model's ElementUpdater. Tapping Register awaits the continue
 * callback, sends the policy number with the personal details on the shared
 * RegistrationOperationModel to ValidatePolicy, and hands the returned status to
 * OnPolicyValidation. The operation model, the input and the button are fields shared by all of
 * these methods.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Authentication.Registration;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Attributes;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    /// <summary>
    /// Final sign-up step: takes a policy number, enables Register once it is non-empty, then
    /// validates the policy together with the details gathered in earlier steps.
    /// </summary>
    [ExcludeFromIntegrationCoverage]
    public class RegistrationFindYourPolicyOperation : BaseViewModelOperation, IElementSectionViewModelOperation<RegistrationOperationModel>
    {
        private const string RegisterActionDataContext = "RegisterActionDataContext";
        /// <summary>
        /// Icon name passed as leadingIcon to the policy number help link.
        /// </summary>
        private const string InformationIcon = "icon_information_blue";

        /// <summary>
        /// Passed as dataContext to the policy number input and to the Register button
        /// respectively.
        /// </summary>
        private const string PolicyNumberInputIdentifier = "InputPolicyNumber";
        private const string ButtonContinueIdentifier = "ButtonContinue";

        /// <summary>
        /// Equal to NumberOfSteps because this is the last step of the counter.
        /// </summary>
        private const int CurrentStep = 3;
        /// <summary>
        /// Total number of steps shown by the step counter in the first section.
        /// </summary>
        private const int NumberOfSteps = 3;

        /// <summary>
        /// Holds the latest text from the input callback and is sent unchanged to ValidatePolicy;
        /// it stays null until the first input arrives.
        /// </summary>
        private string PolicyNumber { get; set; }

        /// <summary>
        /// Both element fields keep the same instances that are placed in the sections, so later
        /// changes and redraws reach the displayed elements.
        /// </summary>
        private ElementInteractiveTextInputViewModel _policyNumberTextInputViewModel;
        private ElementActionViewModel _registerActionViewModel;

        /// <summary>
        /// Set by CreateElementSections and later read for the personal details, the callbacks and
        /// the ElementUpdater.
        /// </summary>
        private RegistrationOperationModel _operationModel;

        /// <summary>
        /// Starts false, so Register is disabled until the first non-empty input.
        /// </summary>
        private bool _isActionEnabled;

        private readonly IRegistrationResources _registrationResources;
        private readonly ISelfRegistrationBehavior _selfRegistrationBehavior;

        public RegistrationFindYourPolicyOperation(IRegistrationResources registrationResources, ISelfRegistrationBehavior selfRegistrationBehavior)
        {
            _registrationResources = registrationResources;
            _selfRegistrationBehavior = selfRegistrationBehavior;
        }

        /// <summary>
        /// Must run before any input arrives, because OnPolicyNumberInput reads
        /// _registerActionViewModel and _operationModel.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(RegistrationOperationModel operationModel)
        {
            _operationModel = operationModel;
            // Shared by the description text, the help link and the input, so changing it moves
            // all three.
            ElementMargins spacingBetweenElements = new ElementMargins(left: ElementMargin.Small, top: ElementMargin.ExtraSmall, right: ElementMargin.Small, bottom: ElementMargin.Tiny);
            // Used both above the policy number label and above the Register button.
            ElementMargins marginBetweenTitleAndElements = new ElementMargins(left: ElementMargin.Small,
                right: ElementMargin.Small, top: ElementMargin.Large, bottom: ElementMargin.Tiny);

            // Enabled takes the current value of _isActionEnabled, so if the sections are rebuilt
            // after input, the new button keeps the current enablement instead of resetting to
            // disabled.
            _registerActionViewModel = new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<string>(RegistrationRegisterAction),
                CallToActionStyleType.Primary,
                _registrationResources.Register,
                textStyle: ElementTextStyle.BodyBold,
                elementMargins: marginBetweenTitleAndElements,
                dataContext: ButtonContinueIdentifier)
            {
                Enabled = _isActionEnabled
            };

            // Every change to the input calls OnPolicyNumberInput with the element context and the
            // new text.
            _policyNumberTextInputViewModel = new ElementInteractiveTextInputViewModel(_registrationResources.EnterYourPolicyNumber, OnPolicyNumberInput,
                showErrorAutomatic: true,elementMargins: spacingBetweenElements, dataContext: PolicyNumberInputIdentifier);

            return new List<ElementSectionViewModel>()
            {
                new ElementSectionViewModel
                {
                    // The keys 0 and 1 are the section indices used by ElementUpdater; the
                    // Register button lives in section 1.
                    SectionKey = 0,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            Elements = new List<ElementViewModel>
                            {
                                new ElementStepCounterViewModel(CurrentStep, NumberOfSteps,
                                    new ElementMargins(ElementMargin.Small, ElementMargin.Large),
                                    true),
                                new ElementTextViewModel(_registrationResources.FinallyLetsFindYourPolicy,
                                    ElementTextStyle.BodySeparatorHeading,
                                    new ElementMargins(ElementMargin.Small,
                                        ElementMargin.Tiny)),
                                new ElementTextViewModel(_registrationResources.FinallyLetsFindYourPolicyDescription,
                                    ElementTextStyle.BodyBold, spacingBetweenElements),
                                new ElementTextViewModel(_registrationResources.PolicyNumber,
                                    ElementTextStyle.BodyGrey,
                                    elementMargins: marginBetweenTitleAndElements),
                                new ElementLinksViewModel(CreateLinksWithCommands(operationModel),_registrationResources.WhatIsPolicyNumber, shouldUnderlineLinks: true,elementMargins: spacingBetweenElements,
                                    style: ElementTextStyle.SmallTextGrey, leadingIcon: InformationIcon),
                                _policyNumberTextInputViewModel,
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
                            // This is the same button instance that EvaluateActionEnablement
                            // changes, which is why its redraw targets section key 1.
                            Elements = new List<ElementViewModel>
                            {
                                _registerActionViewModel,
                                new ElementActionViewModel(operationModel.NeedHelpAction,
                                    CallToActionStyleType.Secondary,
                                    _registrationResources.StartHelpJourney,
                                    elementMargins: new ElementMargins(left: ElementMargin.Small, right: ElementMargin.Small, top: ElementMargin.Small, bottom: ElementMargin.Large),
                                    textStyle:  ElementTextStyle.BodyBold)
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// The link key is the same resource string as the element's text, which pairs that text
        /// with PolicyNumberHelpAction.
        /// </summary>
        private List<KeyValuePair<string, IAsyncCommand>> CreateLinksWithCommands(RegistrationOperationModel operationModel)
        {
            List<KeyValuePair<string, IAsyncCommand>> returnList = new List<KeyValuePair<string, IAsyncCommand>>()
            {
                new KeyValuePair<string, IAsyncCommand>(_registrationResources.WhatIsPolicyNumber, operationModel.PolicyNumberHelpAction)
            };
            return returnList;
        }

        private async Task RegistrationRegisterAction(string args)
        {
            // The continue callback runs before validation starts; it is wrapped by
            // SafelyExtractTask and null-checked.
            await TaskUtils.SafelyExtractTask(() => _operationModel?.ContinueCallbackAction?.Invoke());

            // FirstName, LastName, DateOfBirth, Postcode and EmailMarketingOptIn come from the
            // shared model as earlier steps left them, with only the policy number coming from
            // this step.
            var registrationRequestData = await _selfRegistrationBehavior.ValidatePolicy(new SelfRegistrationPolicyValidationData()
            {
                PolicyNumber = PolicyNumber,
                FirstName = _operationModel.FirstName,
                LastName = _operationModel.LastName,
                DateOfBirth = _operationModel.DateOfBirth,
                Postcode = _operationModel.Postcode,
                EmailMarketingOptIn = _operationModel.EmailMarketingOptIn
            });

            // Only OnPolicyValidation is invoked without a null check on the delegate, so it must
            // be set.
            await TaskUtils.SafelyExtractTask(() => _operationModel?.OnPolicyValidation.Invoke(registrationRequestData.PolicyValidationStatus));
        }

        /// <summary>
        /// Register is enabled exactly when PolicyNumber is neither null nor empty. For example,
        /// typing "A" flips the state from false to true and triggers one redraw, typing "AB" after
        /// it causes no redraw, and clearing the field flips it back to false and redraws again.
        /// </summary>
        private void EvaluateActionEnablement()
        {
            bool isInputValid = PolicyNumber.IsNotNullOrEmpty();

            // The element is redrawn only when enablement flips, not on every keystroke.
            if (isInputValid == _isActionEnabled) return;
            // The field is updated first, so the next comparison sees the new state, and only then
            // are the view model changed and the element redrawn.
            _isActionEnabled = isInputValid;
            _registerActionViewModel.Enabled = _isActionEnabled;
            // Section key 1 matches the section that holds the Register button; passing a
            // different key would target the wrong section.
            _operationModel.ElementUpdater.UpdateElement(1, null, _registerActionViewModel);
        }

        /// <summary>
        /// The context argument is not used; only the text matters.
        /// </summary>
        private void OnPolicyNumberInput(string context, string policyNumber)
        {
            PolicyNumber = policyNumber;
            // Enablement is checked after PolicyNumber is stored, because the check reads that
            // property.
            EvaluateActionEnablement();
        }
    }
}
