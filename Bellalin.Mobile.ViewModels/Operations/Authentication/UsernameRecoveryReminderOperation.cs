/*
 * Builds a two-section screen that confirms a recovered username, with three texts in the first
 * section and two buttons in the second. CreateElementSections stores the model it receives before
 * building the list. The username text reads that stored model at once, and the button actions
 * read its commands later, when tapped. Each button wraps a private method in a
 * NonMvvmCrossAsyncCommand, and that method starts one of the model's commands without waiting for
 * it to finish.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Attributes;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Operations.Recovery;
using Bellalin.Mobile.ViewModels.Resources.Recovery;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    /// <summary>
    /// Shows the recovered username with a done button and a button to go on and reset the
    /// password.
    /// </summary>
    [ExcludeFromIntegrationCoverage]
    public class UsernameRecoveryReminderOperation : BaseViewModelOperation, IElementSectionViewModelOperation<CredentialsRecoveryOperationModel>
    {
        /// <summary>
        /// Kept so the button actions, which run later, use the model passed to the latest call.
        /// </summary>
        private CredentialsRecoveryOperationModel _context;

        private readonly IUsernameRecoveryResources _usernameRecoveryResources;

        public UsernameRecoveryReminderOperation(IUsernameRecoveryResources usernameRecoveryResources)
        {
            _usernameRecoveryResources = usernameRecoveryResources;
        }

        /// <summary>
        /// A null context is stored and then throws a NullReferenceException when
        /// DiscoveredUsername is read below, so no list is returned.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(CredentialsRecoveryOperationModel context)
        {
            // Has to be set before the list is built, because the username element reads _context
            // rather than the parameter.
            _context = context;
            return new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    // Section 0 holds the texts and section 1 the buttons.
                    SectionKey = 0,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            // Shown in list order: success title, explanation, then the username.
                            // The username is read once here, so changing DiscoveredUsername later
                            // does not update the built element.
                            Elements = new List<ElementViewModel>
                            {
                               new ElementTextViewModel(_usernameRecoveryResources.ForgottenUsernameSuccess,
                                    style: ElementTextStyle.Title,
                                    elementMargins: new ElementMargins(ElementMargin.XLarge, ElementMargin.None)
                               ),
                               new ElementTextViewModel(
                                   text: _usernameRecoveryResources.ForgottenUsernameDetails,
                                   style: ElementTextStyle.Body,
                                   elementMargins: new ElementMargins(ElementMargin.XLarge, ElementMargin.Large)
                               ),
                               new ElementTextViewModel(
                                   text: _context.DiscoveredUsername,
                                   style: ElementTextStyle.Body,
                                   elementMargins: new ElementMargins(ElementMargin.XLarge, ElementMargin.Large)
                               ),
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
                            // Done takes the primary style and reset password the error style. The
                            // two margin sets differ only in the last argument: None for done and
                            // XXLarge for reset password, the final element of the list.
                            Elements = new List<ElementViewModel>
                            {
                                new ElementActionViewModel(
                                    new NonMvvmCrossAsyncCommand<string>(DoneAction),
                                    CallToActionStyleType.Primary,
                                    _usernameRecoveryResources.ForgottenUsernameDone,
                                    textStyle: ElementTextStyle.Body,
                                    elementMargins: new ElementMargins(ElementMargin.XLarge, ElementMargin.XLarge, ElementMargin.XLarge, ElementMargin.None)
                                ),
                                new ElementActionViewModel(
                                    new NonMvvmCrossAsyncCommand<string>(ResetPasswordAction),
                                    CallToActionStyleType.Error,
                                    _usernameRecoveryResources.ForgottenUsernameResetPassword,
                                    textStyle: ElementTextStyle.Body,
                                    elementMargins: new ElementMargins(ElementMargin.XLarge, ElementMargin.XLarge, ElementMargin.XLarge, ElementMargin.XXLarge)
                                )
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Starts the continue command without awaiting it, so the button's command finishes at
        /// once and exceptions from the command are not observed here.
        /// </summary>
        private Task DoneAction(string context)
        {
            // A null ContinueCommand makes the button do nothing.
            _context.ContinueCommand?.ExecuteAsync();

            // Reached whether or not ContinueCommand was null, so a tap with no command set still
            // ends normally.
            return Task.CompletedTask;
        }

        /// <summary>
        /// The string parameter passed by the command is ignored here, as in DoneAction; only the
        /// stored model's command is used.
        /// </summary>
        private Task ResetPasswordAction(string context)
        {
            // Same as DoneAction: fire and forget, and a null command is skipped.
            _context.ResetPasswordCommand?.ExecuteAsync();

            // If ResetPasswordCommand is null, the tap still completes normally with this finished
            // task.
            return Task.CompletedTask;
        }
    }
}
