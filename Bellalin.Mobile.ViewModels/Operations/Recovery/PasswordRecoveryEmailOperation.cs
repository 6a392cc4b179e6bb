/*
 * Builds a single section with an email icon, a centred heading and a text block carrying a Resend
 * email link. Tapping the link requests a new activation code using the username and date of birth
 * copied from the recovery model when the sections were built. CreateElementSections must run
 * first: it stores the model, captures those two values and subscribes to the started event, and
 * both handlers read from that model. After each request the result goes to the model's result
 * callback, then ContinueCommand runs if one is set. A RequestActivationCodeStartedEvent received
 * through the base class subscription invokes the model's started callback.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Behaviors.Authentication.Recovery;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Attributes;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Recovery;

namespace Bellalin.Mobile.ViewModels.Operations.Recovery
{
    /// <summary>
    /// Confirmation step that lets the user resend the recovery email using the username and date
    /// of birth carried in the operation model.
    /// </summary>
    [ExcludeFromIntegrationCoverage]
    public class PasswordRecoveryEmailOperation : BaseViewModelOperation, IElementSectionViewModelOperation<CredentialsRecoveryOperationModel>
    {
        /// <summary>
        /// Copied from DiscoveredUsername in CreateElementSections and passed unchanged to
        /// RequestActivationCode on every resend; it stays null until the sections are built.
        /// </summary>
        private string _username;
        /// <summary>
        /// Date of birth text that ResendEmailAction parses with the short date format; it is
        /// copied from the model's DateOfBirth, not entered on this screen.
        /// </summary>
        private string _dateOfBirth;

        /// <summary>
        /// Stored by CreateElementSections; the subscription check, the resend action and the event
        /// handler all read callbacks or the continue command from it.
        /// </summary>
        private CredentialsRecoveryOperationModel _operationModel;

        private readonly IPasswordRecoveryBehavior _passwordRecoveryBehavior;
        private readonly IAppInfo _appInfo;
        private readonly IPasswordRecoveryResources _resources;

        /// <summary>
        /// Only stores the injected dependencies; no model or captured values exist until
        /// CreateElementSections is called.
        /// </summary>
        public PasswordRecoveryEmailOperation(
			IPasswordRecoveryBehavior passwordRecoveryBehavior,
			IAppInfo appInfo,
			IPasswordRecoveryResources resources)
        {
            _passwordRecoveryBehavior = passwordRecoveryBehavior;
	        _appInfo = appInfo;
            _resources = resources;
        }

        public IList<ElementSectionViewModel> CreateElementSections(CredentialsRecoveryOperationModel operationModel)
        {
	        _operationModel = operationModel;

			// The values are captured once when the sections are built; later changes to the
			// operation model are not seen by a resend.
			_username = operationModel.DiscoveredUsername;
			_dateOfBirth = operationModel.DateOfBirth;

			ConnectForgottenPasswordStartedCallback();

            return new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    // This step builds one section with key 0, and nothing here pushes element
                    // updates afterwards, so no other section key is needed.
                    SectionKey = 0,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            // The links element holds a single Resend email entry bound to
                            // ResendEmailAction, and the NearlyThereDescription text is passed
                            // along with it.
                            Elements = new List<ElementViewModel>
                            {
                                new ElementImageViewModel(new ImageData(ImageSource.Drawable, "icon_email"),
                                    ImageSize.Medium, new ElementMargins(ElementMargin.Large, ElementMargin.None,
                                        ElementMargin.Large, ElementMargin.None)),
                                new ElementTextViewModel(
                                    _resources.NearlyThere,
                                    ElementTextStyle.Subheading,
                                    new ElementMargins(ElementMargin.Large, ElementMargin.Medium, ElementMargin.Large, ElementMargin.None),
                                    Alignment.Middle
                                    ),
                                new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>>
                                {
	                                new KeyValuePair<string, IAsyncCommand>(
	                                    key: _resources.ResendEmail,
	                                    value: new NonMvvmCrossAsyncCommand(ResendEmailAction)
	                                )
                                }, _resources.NearlyThereDescription, true, new ElementMargins(ElementMargin.Large, ElementMargin.Small, ElementMargin.Large, ElementMargin.None), ElementTextStyle.Body, alignment: Alignment.Middle),
                            }
                        }
                    }
                }
            };
        }
        
        private void ConnectForgottenPasswordStartedCallback()
        {
            // Subscribes only when the started callback is set, so
            // ConsumeOnForgottenPasswordStarted never invokes null.
            if (_operationModel.OnForgottenPasswordStarted != null)
            {
                SubscribeToEvent<RequestActivationCodeStartedEvent>(ConsumeOnForgottenPasswordStarted);
            }
        }

        private async Task ResendEmailAction()
        {
	        // As on the details step, a failed parse leaves dob at DateTime.MinValue and the
	        // request is still sent.
	        DateTime.TryParseExact(_dateOfBirth,
		        DateTimeValueConverterStrings.ShortDateFormatString,
		        CultureInfo.InvariantCulture,
		        DateTimeStyles.None,
		        out var dob);
	        // Sends the same kind of request as the details step: the captured username, the
	        // parsed date and the app's AppId.
	        var result = await _passwordRecoveryBehavior.RequestActivationCode(_username, dob, _appInfo.AppId);
            
            // The result callback runs before ContinueCommand, matching the order used when the
            // code was first requested.
            await TaskUtils.SafelyExtractTask(_operationModel.OnForgottenPasswordResult, result);
            // Without a ContinueCommand the screen stays in place once the result callback has
            // finished.
            if (_operationModel.ContinueCommand != null)
            {
	            await _operationModel.ContinueCommand.ExecuteAsync();
            }
        }

        private async Task ConsumeOnForgottenPasswordStarted(RequestActivationCodeStartedEvent evt)
        {
	        // Reached only because ConnectForgottenPasswordStartedCallback subscribes when
	        // OnForgottenPasswordStarted is non-null.
	        await _operationModel.OnForgottenPasswordStarted();
        }
    }
}
