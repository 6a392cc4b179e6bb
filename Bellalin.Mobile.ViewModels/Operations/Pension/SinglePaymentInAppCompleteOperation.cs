/*
 * Builds the view models for a payment-complete screen from the stored single-payment session. The
 * screen has a header image, a title, a thank-you text and an email confirmation line shown only
 * when an address exists. It also has a timing disclaimer, a link bound to the caller's
 * payment-details command, a done button and a list of payment detail rows. Initialize must run
 * before any property is read, because the properties stay null until then. It reads the session
 * once, and each copy row's command captures that session, so tapping it puts a value on the
 * clipboard and shows a transient confirmation.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Resource;
using Bellalin.Mobile.Components.Clipboard;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.TransientNotification;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class SinglePaymentInAppCompleteOperation : ISinglePaymentInAppCompleteOperation
    {
        /// <summary>
        /// Relative path, joined to the server's content base URL in Initialize and marked as a
        /// server image source.
        /// </summary>
        private const string HeaderImagePath = "shared/mobile/midlife/images/work-01-age-is-just-a-number.png";
        /// <summary>
        /// Client-side image name, passed with ImageSource.PathClient and shared by every copy
        /// action in the detail rows.
        /// </summary>
        private const string CopyImageName = "icon_copy";

        /// <summary>
        /// Holds the single-payment session that Initialize reads the amount, email, beneficiary,
        /// account number, sort code and reference from.
        /// </summary>
        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;
        private readonly ISinglePaymentInAppCompleteResources _resources;
        private readonly ISinglePaymentInAppCommonResources _commonResources;
        private readonly ServerConfiguration _serverConfig;
        private readonly ITransientNotificationPresenter _transientNotificationPresenter;
        private readonly IClipboardComponent _clipboardComponent;

        public ElementImageViewModel HeaderImageViewModel { get; private set; }

        public ElementTextViewModel HeaderViewModel { get; private set; }

        public ElementTextViewModel ThankYouMessageViewModel { get; private set; }

        /// <summary>
        /// Initialize sets this only when the session has a destination email address; otherwise it
        /// is left as it was, which is null on a first call.
        /// </summary>
        public ElementTextViewModel EmailConfirmationViewModel { get; private set; }

        public ElementTextViewModel PaymentTimeDisclaimerViewModel { get; private set; }

        public ElementLinksViewModel MakePaymentLinkViewModel { get; private set; }

        public ElementActionViewModel DoneActionViewModel { get; private set; }

        /// <summary>
        /// Nine entries in display order: the total, then account name, account number, sort code
        /// and payment reference, with a divider between each pair.
        /// </summary>
        public IList<ElementViewModel> PaymentDetailsElements { get; private set; }

        public SinglePaymentInAppCompleteOperation(
            ISynchronousBasicRepository<SinglePaymentSession> sessionRepository,
            ISinglePaymentInAppCompleteResources resources,
            ISinglePaymentInAppCommonResources commonResources,
            ServerConfiguration serverConfig,
            ITransientNotificationPresenter transientNotificationPresenter,
            IClipboardComponent clipboardComponent)
        {
            // The constructor only stores its dependencies; nothing is read or built until
            // Initialize is called.
            _sessionRepository = sessionRepository;
            _resources = resources;
            _commonResources = commonResources;
            _serverConfig = serverConfig;
            _transientNotificationPresenter = transientNotificationPresenter;
            _clipboardComponent = clipboardComponent;
        }

        /// <summary>
        /// Assumes the repository already holds a session, since sessionModel and its string fields
        /// are used without null checks. Each call replaces the view models with new instances.
        /// </summary>
        public void Initialize(SinglePaymentInAppCompleteOperationModel model)
        {
            var sessionModel = _sessionRepository.Get<SinglePaymentSession>();
            // Formatted once and used only in the total row, which has no copy action.
            var paymentAmount = sessionModel.PaymentAmount.ToCurrencyString();

            // CreateUri combines the base URL and the relative path, and AbsoluteUri turns the
            // result into the full string that ImageData takes.
            var headerImageData = new ImageData(ImageSource.PathServer, UriConcatenator.CreateUri(_serverConfig.ContentBaseUrl, HeaderImagePath).AbsoluteUri);
            var copyImageData = new ImageData(ImageSource.PathClient, CopyImageName);

            HeaderImageViewModel = new ElementImageViewModel(headerImageData, ImageSize.Default, null);

            HeaderViewModel = new ElementTextViewModel(
                _resources.CompleteTitle,
                ElementTextStyle.SectionTitle,
                Alignment.Center);

            ThankYouMessageViewModel = new ElementTextViewModel(
                _resources.ThankYouMessage,
                ElementTextStyle.SecondaryButtonRegularLargeNarrow,
                Alignment.Center);

            // IsNotNullOrEmpty means an empty string hides the email line just as null does.
            if (sessionModel.DestinationEmailAddress.IsNotNullOrEmpty())
            {
                EmailConfirmationViewModel = new ElementTextViewModel(
                    _resources.EmailMessage,
                    ElementTextStyle.SectionDescription,
                    Alignment.Center);
            }

            PaymentTimeDisclaimerViewModel = new ElementTextViewModel(
                _resources.PaymentTimeDisclaimer,
                ElementTextStyle.SectionDescription,
                Alignment.Center);

            // A single entry pairs the message format text with the caller's
            // PaymentDetailsCommand; ElementLinksViewModel also receives MakePaymentMessageLink as
            // the link text.
            var links = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(_resources.MakePaymentMessageFormat, model.PaymentDetailsCommand),
            };

            MakePaymentLinkViewModel = new ElementLinksViewModel(
                links,
                _resources.MakePaymentMessageLink,
                true,
                style: ElementTextStyle.SectionDescription);

            // The button runs the caller's DoneCommand, which takes a string parameter according
            // to the model's property type.
            DoneActionViewModel = new ElementActionViewModel(
                model.DoneCommand,
                CallToActionStyleType.Primary,
                _resources.Done,
                textStyle: ElementTextStyle.SectionDescription,
                elementMargins: null);

            // Only the total row has no action. Each of the other four rows gets the shared copy
            // icon, a Copy label and its own command that calls PerformCopy with the captured
            // session value. The dividers use different margins: none after the total, a left
            // external margin between the account rows, and a distinct four-value margin before
            // the reference row.
            PaymentDetailsElements = new List<ElementViewModel>
            {
                new ElementTitleValueWithActionViewModel(
                    _commonResources.TotalToPayTitle,
                    paymentAmount,
                    elementMargins: ElementMargins.MakeAll().External().AndTop().Internal()),
                new ElementDividerViewModel(ElementMargins.MakeAll().None()),
                new ElementTitleValueWithActionViewModel(
                    _commonResources.AccountNameTitle,
                    sessionModel.Beneficiary,
                    action: new System.Tuple<ImageData, IAsyncCommand>(
                        copyImageData,
                        new NonMvvmCrossAsyncCommand(() => PerformCopy(sessionModel.Beneficiary))),
                    elementMargins: ElementMargins.MakeAll().External().AndTop().Internal(),
                    actionLabel: CommonStrings.Copy),
                new ElementDividerViewModel(ElementMargins.MakeAll().None().AndLeft().External()),
                new ElementTitleValueWithActionViewModel(
                    _commonResources.AccountNumberTitle,
                    sessionModel.AccountNumber,
                    action: new System.Tuple<ImageData, IAsyncCommand>(
                        copyImageData,
                        new NonMvvmCrossAsyncCommand(() => PerformCopy(sessionModel.AccountNumber.Replace("-", string.Empty)))),
                    elementMargins: ElementMargins.MakeAll().External().AndTop().Internal(),
                    actionLabel: CommonStrings.Copy),
                new ElementDividerViewModel(ElementMargins.MakeAll().None().AndLeft().External()),
                new ElementTitleValueWithActionViewModel(
                    _commonResources.SortCodeTitle,
                    sessionModel.SortCode,
                    action: new System.Tuple<ImageData, IAsyncCommand>(
                        copyImageData,
                        new NonMvvmCrossAsyncCommand(() => PerformCopy(sessionModel.SortCode.Replace("-", string.Empty)))),
                    elementMargins: ElementMargins.MakeAll().External().AndTop().Internal(),
                    actionLabel: CommonStrings.Copy),
                new ElementDividerViewModel(new ElementMargins(ElementMargin.External, ElementMargin.None, ElementMargin.None, ElementMargin.None)),
                new ElementTitleValueWithActionViewModel(
                    _commonResources.PaymentReferenceTitle,
                    sessionModel.UniqueAccountReference,
                    action: new System.Tuple<ImageData, IAsyncCommand>(
                        copyImageData,
                        new NonMvvmCrossAsyncCommand(() => PerformCopy(sessionModel.UniqueAccountReference))),
                    elementMargins: ElementMargins.MakeLeftRight().External().AndTopBottom().Internal(),
                    actionLabel: CommonStrings.Copy)
            };
        }

        /// <summary>
        /// Returns an already completed Task so it fits the async delegate that
        /// NonMvvmCrossAsyncCommand expects, even though the clipboard copy and the notification
        /// run synchronously.
        /// </summary>
        private Task PerformCopy(string text)
        {
            // Hyphens are stripped from the sort code and account number before they reach here,
            // so a sort code shown as 12-34-56 lands on the clipboard as 123456. The beneficiary
            // name and the payment reference are copied exactly as shown.
            _clipboardComponent.CopyToClipboard(text);
            // Every copy row shows the same confirmation text with the long duration, whichever
            // value was copied.
            _transientNotificationPresenter.Present(new TransientNotificationViewModel(_commonResources.CopiedToClipboardConfirmation, TransientNotificationDuration.Long));
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// A plain holder for the caller's commands. Both commands should be set before it is passed to
    /// Initialize: PaymentDetailsCommand drives the link and DoneCommand drives the done button.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public sealed class SinglePaymentInAppCompleteOperationModel
    {
        public IAsyncCommand PaymentDetailsCommand { get; set; }

        public IAsyncCommand<string> DoneCommand { get; set; }
    }
}
