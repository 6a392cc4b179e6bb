/*
 * Builds the form for recovering a forgotten username and runs the lookup when its button is
 * pressed. CreateElementSections stores the context, creates the action button and returns one
 * section with heading, copy, three text inputs, a date input and the button. Each input handler
 * writes into one shared UsernameRecoveryData and rechecks whether all four fields are filled,
 * pushing the button's enabled state through the context's element updater. The button's command
 * awaits the context's data callback, parses the date of birth, calls the forgotten-username
 * behavior and hands its result to the context's result callback. When the context supplies a
 * started callback, a ForgottenUsernameStartedEvent handler forwards to it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Authentication.Recovery;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Attributes;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Recovery;

namespace Bellalin.Mobile.ViewModels.Operations.Recovery
{
    /// <summary>
    /// The collected data, the enabled flag and the context are per-instance state. They outlive a
    /// call to CreateElementSections, so a later call reuses what was typed earlier.
    /// </summary>
    [ExcludeFromIntegrationCoverage]
    public class UsernameRecoveryDetailsOperation : BaseViewModelOperation, IElementSectionViewModelOperation<CredentialsRecoveryOperationModel>
    {
        /// <summary>
        /// These strings tag the button and the four inputs. The inputs pass their tag to their
        /// handler as the first argument, and each handler ignores it because every field has its
        /// own handler.
        /// </summary>
        private const string UsernameRecoveryActionDataContext = "UsernameRecoveryActionDataContext";
        private const string InputFirstName = "InputFirstName";
        private const string InputLastName = "InputLastName";
        private const string InputDateOfBirth = "InputDateOfBirth";
        private const string InputPostcode = "InputPostcode";

        private readonly IUsernameRecoveryResources _resources;
        private readonly IForgottenUsernameBehavior _usernameBehavior;
        /// <summary>
        /// Created once with the operation. Its fields start unset, so ShouldEnableAction keeps the
        /// button disabled until all four have been entered.
        /// </summary>
        private readonly UsernameRecoveryData _usernameRecoveryData = new UsernameRecoveryData();
        private CredentialsRecoveryOperationModel _contextOperationModel;
        /// <summary>
        /// Starts false and holds the last enabled state given to the button. ShouldEnableAction
        /// compares against it to detect a change.
        /// </summary>
        private bool _isActionEnabled;
        private ElementActionViewModel _usernameRecoveryActionViewModel;

        /// <summary>
        /// The dependencies are only stored. No elements or subscriptions exist until
        /// CreateElementSections runs.
        /// </summary>
        public UsernameRecoveryDetailsOperation(IForgottenUsernameBehavior usernameBehavior, IUsernameRecoveryResources resources)
        {
            _usernameBehavior = usernameBehavior;
            _resources = resources;
        }

        /// <summary>
        /// Must run before any input callback fires, because the callbacks and the action use the
        /// stored context and the action view model created here.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(CredentialsRecoveryOperationModel context)
        {
            _contextOperationModel = context;
            // The subscription is made only when the context supplies OnUsernameRecoveryStarted,
            // so the handler never invokes a null delegate.
            ConnectRecoveryStartedCallback();

            // The two margin sets differ only in their second value, S300 against S100. Titles and
            // the heading use the first set, while body copy and inputs use the second.
            var loginItemDefaultMargins = new ElementMargins(ElementMargin.S200, ElementMargin.S300, ElementMargin.S200, ElementMargin.None);
            var loginItemDefaultCopyMargins = new ElementMargins(ElementMargin.S200, ElementMargin.S100, ElementMargin.S200, ElementMargin.None);

            // The button starts from the cached enabled state, so rebuilding the sections keeps
            // whatever the current inputs allow.
            _usernameRecoveryActionViewModel = new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(UsernameRecoveryAction),
                CallToActionStyleType.PrimaryCTA,
                _resources.RecoverUsername,
                elementMargins: new ElementMargins(ElementMargin.S200, ElementMargin.S300))
            { DataContext = UsernameRecoveryActionDataContext, Enabled = _isActionEnabled };

            // The section key returned here is the same key ShouldEnableAction uses to address the
            // button update. Both must stay equal or the updater targets the wrong section.
            return new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    SectionKey = SectionKeys.UsernameRecoveryDetailsSectionKey,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            // The list order is the display order: heading, explanation, then
                            // title and input for first name, last name, date of birth with extra
                            // copy, and postcode, with the button last. The date input starts
                            // empty and has no minimum or maximum date.
                            Elements = new List<ElementViewModel>
                            {
                                new ElementTextViewModel(_resources.RecoverUsername, ElementTextStyle.Heading, loginItemDefaultMargins),
                                new ElementTextViewModel(_resources.RecoverUsernameDetail, ElementTextStyle.Body, loginItemDefaultCopyMargins),
                                new ElementTextViewModel(_resources.FirstNameTitle, ElementTextStyle.BodyBold, loginItemDefaultMargins),
                                new ElementInteractiveTextInputViewModel(_resources.FirstNameHint,
                                    OnFirstNameInput, elementMargins: loginItemDefaultCopyMargins, dataContext: InputFirstName),
                                new ElementTextViewModel(_resources.LastNameTitle, ElementTextStyle.BodyBold, loginItemDefaultMargins),
                                new ElementInteractiveTextInputViewModel(_resources.LastNameHint, OnLastNameInput,
                                    elementMargins: loginItemDefaultCopyMargins, dataContext: InputLastName),
                                new ElementTextViewModel(_resources.DobTitle, ElementTextStyle.BodyBold,
                                    loginItemDefaultMargins),
                                new ElementTextViewModel(_resources.DobDetail, ElementTextStyle.Body,
                                    loginItemDefaultCopyMargins),
                                new ElementDateInputViewModel(initialSelectorDate: null, placeHolderText: _resources.DobHint, errorText: null, onInput: OnDobInput,
                                    elementMargins: loginItemDefaultCopyMargins,
                                    dataContext: InputDateOfBirth,
                                    minimumDate: null, maximumDate: null),
                                new ElementTextViewModel(_resources.PostcodeTitle, ElementTextStyle.BodyBold, loginItemDefaultMargins),
                                new ElementTextViewModel(_resources.PostcodeDetail, ElementTextStyle.Body,
                                    loginItemDefaultCopyMargins),
                                new ElementInteractiveTextInputViewModel(_resources.PostcodeHint, OnPostcodeInput,
                                    elementMargins: loginItemDefaultCopyMargins, dataContext: InputPostcode),
                                _usernameRecoveryActionViewModel
                            }
                        }
                    }
                }
            };
        }

        private void ConnectRecoveryStartedCallback()
        {
            // Checked once, when the sections are created. A callback the context sets after that
            // point gets no subscription.
            if (_contextOperationModel.OnUsernameRecoveryStarted != null)
            {
                SubscribeToEvent<ForgottenUsernameStartedEvent>(OnForgottenUsernameStartedEvent);
            }
        }

        /// <summary>
        /// The event's contents are unused. Receiving it only triggers the context's started
        /// callback.
        /// </summary>
        private async Task OnForgottenUsernameStartedEvent(ForgottenUsernameStartedEvent evt)
        {
            await _contextOperationModel.OnUsernameRecoveryStarted();
        }

        /// <summary>
        /// Each handler stores its raw value and then rechecks the form, so the button tracks every
        /// change to any field.
        /// </summary>
        private void OnFirstNameInput(string context, string firstName)
        {
            _usernameRecoveryData.FirstName = firstName;
            ShouldEnableAction();
        }

        private void OnLastNameInput(string context, string lastName)
        {
            _usernameRecoveryData.LastName = lastName;
            ShouldEnableAction();
        }

        /// <summary>
        /// The date arrives as a string and is stored unparsed. Parsing happens only when the
        /// action runs.
        /// </summary>
        private void OnDobInput(string context, string date)
        {
            _usernameRecoveryData.DateOfBirth = date;
            ShouldEnableAction();
        }

        private void OnPostcodeInput(string context, string postcode)
        {
            // Postcode spaces are cleaned before storing, so the stored value is the cleaned one
            // that gets checked and sent.
            _usernameRecoveryData.PostCode = postcode.CleanPostcodeSpaces();
            ShouldEnableAction();
        }

        /// <summary>
        /// Pushes an element update only when validity flips. Typing further characters into an
        /// already complete form sends no repeated updates.
        /// </summary>
        private void ShouldEnableAction()
        {
            // Whitespace-only input counts as empty. A first name of "  " keeps the button
            // disabled.
            var isRegistrationValid = _usernameRecoveryData.FirstName.IsNotNullOrWhitespace() &&
                                      _usernameRecoveryData.LastName.IsNotNullOrWhitespace() &&
                                      _usernameRecoveryData.DateOfBirth.IsNotNullOrWhitespace() &&
                                      _usernameRecoveryData.PostCode.IsNotNullOrWhitespace();


            // Worked case: once all four fields are non-blank the result is true while the flag is
            // false, so the button is enabled and one update is pushed. Clearing the last name
            // then gives false and pushes a second update.
            if (isRegistrationValid != _isActionEnabled)
            {
                _isActionEnabled = isRegistrationValid;
                // Enabled is set on the view model before the update is sent, so the element
                // handed to the updater already carries the new state.
                _usernameRecoveryActionViewModel.Enabled = _isActionEnabled;
                _contextOperationModel.ElementUpdater.UpdateElement(SectionKeys.UsernameRecoveryDetailsSectionKey, null, _usernameRecoveryActionViewModel);
            }
        }

        /// <summary>
        /// The command's string argument is unused. The button is enabled only while all four
        /// fields are non-blank.
        /// </summary>
        private async Task UsernameRecoveryAction(string _)
        {
            // The collected data is handed to the context before the lookup. It is awaited first,
            // so it completes before the behavior is called.
            await _contextOperationModel.OnUsernameRecoveryDataAcquired.SafelyExtractTask(_usernameRecoveryData);
            // The conversion result is ignored. If the stored text does not parse with the short
            // date format, the out value is left at its default and that date is passed on.
            DateTimeValueConverter.TryConvertToDate(_usernameRecoveryData.DateOfBirth, DateTimeValueConverterStrings.ShortDateFormatString, out DateTime dateOfBirth);

            // First and last name go out exactly as typed. Only the postcode has had its spaces
            // cleaned.
            var forgottenUsernameResult = await _usernameBehavior.ForgottenUsername(_usernameRecoveryData.FirstName, _usernameRecoveryData.LastName, dateOfBirth, _usernameRecoveryData.PostCode);

            // The result is not inspected here. Success and failure handling both rest on the
            // context's result callback.
            await _contextOperationModel.OnUsernameRecoveryResult.SafelyExtractTask(forgottenUsernameResult);
        }
    }
}
