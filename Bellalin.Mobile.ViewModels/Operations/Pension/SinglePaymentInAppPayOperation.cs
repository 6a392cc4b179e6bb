/*
 * Builds the content of a screen for a single pension payment made by bank transfer: heading,
 * thank-you text, two steps, the amount and payee details, a disclaimer and two buttons, each as
 * an element view model. Initialize reads the current SinglePaymentSession from the repository
 * once and builds remote icon URLs from the server's content base URL. It then fills every public
 * property, so a view must call it before binding. Four detail rows carry a copy action that runs
 * PerformCopy, which puts the value on the clipboard and shows a short confirmation. The Done and
 * Need help buttons run commands the caller supplies through SinglePaymentInAppPayOperationModel.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Resource;
using Bellalin.Mobile.Components.Clipboard;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.TransientNotification;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class SinglePaymentInAppPayOperation : ISinglePaymentInAppPayOperation
    {
        /// <summary>
        /// Relative paths that Initialize passes, together with ServerConfiguration.ContentBaseUrl,
        /// to UriConcatenator.CreateUri to get the absolute URL each remote image is loaded from.
        /// </summary>
        private const string HeaderImageUrl = @"static/core/icons/v1/product/badge/png/transfer-your-isa-badge.png";
        private const string StepOneImageUrl = @"shared/mobile/solsavia/icons/number-one-badge.png";
        private const string StepTwoImageUrl = @"shared/mobile/solsavia/icons/number-two-badge.png";
        /// <summary>
        /// Name of an image marked ImageSource.Embedded rather than Remote; one instance is shared
        /// by all four copy actions.
        /// </summary>
        private const string CopyImageName = @"icon_copy";

        /// <summary>
        /// Holds the payment session whose fields fill the detail rows; it is read only at the
        /// start of Initialize.
        /// </summary>
        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;
        private readonly ISinglePaymentInAppPayResources _resources;
        private readonly ISinglePaymentInAppCommonResources _commonResources;
        private readonly ITransientNotificationPresenter _transientNotificationPresenter;
        private readonly IClipboardComponent _clipboardComponent;
        private readonly ServerConfiguration _serverConfig;

        /// <summary>
        /// Only Initialize sets these properties, so each is null until it has run; a second call
        /// replaces every one with new instances built from the session as stored at that time.
        /// </summary>
        public ElementImageViewModel HeaderImageViewModel { get; private set; }
        public ElementTextViewModel HeaderViewModel { get; private set; }
        public ElementTextViewModel ThankYouMessageViewModel { get; private set; }
        public ElementTextViewModel SubHeaderViewModel { get; private set; }
        public ElementTextWithLeadingImageViewModel StepOneViewModel { get; private set; }
        public ElementTextWithLeadingImageViewModel StepTwoViewModel { get; private set; }
        public ElementDividerViewModel TopDividerViewModel { get; private set; }
        public ElementTitleValueWithActionViewModel PaymentAmountViewModel { get; private set; }
        public ElementDividerViewModel InnerDividerOneViewModel { get; private set; }
        public ElementTitleValueWithActionViewModel AccountNameViewModel { get; private set; }
        public ElementDividerViewModel InnerDividerTwoViewModel { get; private set; }
        public ElementTitleValueWithActionViewModel PaymentReferenceViewModel { get; private set; }
        public ElementDividerViewModel InnerDividerThreeViewModel { get; private set; }
        public ElementTitleValueWithActionViewModel AccountNumberViewModel { get; private set; }
        public ElementDividerViewModel InnerDividerFourViewModel { get; private set; }
        public ElementTitleValueWithActionViewModel SortCodeViewModel { get; private set; }
        public ElementDividerViewModel BottomDividerViewModel { get; private set; }
        public ElementTextViewModel DisclaimerViewModel { get; private set; }
        public ElementActionViewModel DoneButtonViewModel { get; private set; }
        public ElementActionViewModel NeedHelpButtonViewModel { get; private set; }
        /// <summary>
        /// Only stores its dependencies; no session is read and no element is built until
        /// Initialize is called.
        /// </summary>
        public SinglePaymentInAppPayOperation(
            ISynchronousBasicRepository<SinglePaymentSession> sessionRepository,
            ISinglePaymentInAppPayResources resources,
            ISinglePaymentInAppCommonResources commonResources,
            ITransientNotificationPresenter transientNotificationPresenter,
            IClipboardComponent clipboardComponent,
            ServerConfiguration serverConfig)
        {
            _sessionRepository = sessionRepository;
            _resources = resources;
            _commonResources = commonResources;
            _transientNotificationPresenter = transientNotificationPresenter;
            _clipboardComponent = clipboardComponent;
            _serverConfig = serverConfig;
        }

        public void Initialize(SinglePaymentInAppPayOperationModel model)
        {
            // A session must already be stored, because its members are read below with no null
            // check.
            var sessionModel = _sessionRepository.Get<SinglePaymentSession>();
            // Each remote icon gets the AbsoluteUri string of the combined URI, not the relative
            // path.
            var headerIcon = new ImageData(ImageSource.Remote, UriConcatenator.CreateUri(_serverConfig.ContentBaseUrl, HeaderImageUrl).AbsoluteUri);
            var stepOneIcon = new ImageData(ImageSource.Remote, UriConcatenator.CreateUri(_serverConfig.ContentBaseUrl, StepOneImageUrl).AbsoluteUri);
            var stepTwoIcon = new ImageData(ImageSource.Remote, UriConcatenator.CreateUri(_serverConfig.ContentBaseUrl, StepTwoImageUrl).AbsoluteUri);
            var copyIcon = new ImageData(ImageSource.Embedded, CopyImageName);

            string thankYouMessage;
            IList<string> highlightWords;
            // With an email address, the thank-you text is formatted around it and the same
            // address is passed as the only highlight word, so the view can mark it out. Without
            // one, the plain message is used and highlightWords is null.
            if (sessionModel.DestinationEmailAddress.IsNotNullOrEmpty())
            {
                thankYouMessage = string.Format(_resources.ThankYouMessageWithEmailFormat, sessionModel.DestinationEmailAddress);
                highlightWords = new List<string> { sessionModel.DestinationEmailAddress };
            }
            else
            {
                thankYouMessage = _resources.ThankYouMessage;
                highlightWords = null;
            }
            // The arguments 2 and "en-GB" fix the amount's formatting instead of taking it from
            // the device.
            var paymentAmountString = sessionModel.PaymentAmount.ToCurrencyString(2, "en-GB");

            HeaderImageViewModel = new ElementImageViewModel(headerIcon, size: ImageSize.Large);
            HeaderViewModel = new ElementTextViewModel(_resources.MakePaymentTitle, ElementTextStyle.PageTitle, alignment: Alignment.Center);
            ThankYouMessageViewModel = new ElementTextViewModel(thankYouMessage, ElementTextStyle.BodyText, highlightWords, alignment: Alignment.Center);
            SubHeaderViewModel = new ElementTextViewModel(_resources.MakePaymentSubHeader, ElementTextStyle.BoldText, alignment: Alignment.Center);
            StepOneViewModel = new ElementTextWithLeadingImageViewModel(_resources.MakePaymentStepOne, ElementTextStyle.BodyText, stepOneIcon, leadingImageSize: LeadingImageSize.Small);
            StepTwoViewModel = new ElementTextWithLeadingImageViewModel(_resources.MakePaymentStepTwo, ElementTextStyle.BodyText, stepTwoIcon, leadingImageSize: LeadingImageSize.Small);
            TopDividerViewModel = new ElementDividerViewModel();
            // Unlike the four rows below it, the amount row gets no copy action.
            PaymentAmountViewModel = new ElementTitleValueWithActionViewModel(_commonResources.TotalToPayTitle, paymentAmountString);
            InnerDividerOneViewModel = new ElementDividerViewModel();
            // The copy lambda reads sessionModel.Beneficiary when the action runs, while the
            // displayed value is taken here. Both come from the same session object, so they match
            // unless that object changes in between.
            AccountNameViewModel = new ElementTitleValueWithActionViewModel(_commonResources.AccountNameTitle, sessionModel.Beneficiary,
                new Tuple<ImageData, IAsyncCommand>(copyIcon, new NonMvvmCrossAsyncCommand(() => PerformCopy(sessionModel.Beneficiary))), actionLabel: CommonStrings.Copy);
            InnerDividerTwoViewModel = new ElementDividerViewModel();
            PaymentReferenceViewModel = new ElementTitleValueWithActionViewModel(_commonResources.PaymentReferenceTitle, sessionModel.UniqueAccountReference,
                new Tuple<ImageData, IAsyncCommand>(copyIcon, new NonMvvmCrossAsyncCommand(() => PerformCopy(sessionModel.UniqueAccountReference))), actionLabel: CommonStrings.Copy);
            InnerDividerThreeViewModel = new ElementDividerViewModel();
            // The displayed account number keeps any dashes; only the value handed to PerformCopy
            // has them removed, and Replace runs again on each tap.
            AccountNumberViewModel = new ElementTitleValueWithActionViewModel(_commonResources.AccountNumberTitle, sessionModel.AccountNumber,
                new Tuple<ImageData, IAsyncCommand>(copyIcon, new NonMvvmCrossAsyncCommand(() => PerformCopy(sessionModel.AccountNumber.Replace("-", string.Empty)))), actionLabel: CommonStrings.Copy);
            InnerDividerFourViewModel = new ElementDividerViewModel();
            SortCodeViewModel = new ElementTitleValueWithActionViewModel(_commonResources.SortCodeTitle, sessionModel.SortCode,
                new Tuple<ImageData, IAsyncCommand>(copyIcon, new NonMvvmCrossAsyncCommand(() => PerformCopy(sessionModel.SortCode.Replace("-", string.Empty)))), actionLabel: CommonStrings.Copy);
            BottomDividerViewModel = new ElementDividerViewModel();
            DisclaimerViewModel = new ElementTextViewModel(_resources.PaymentTimeDisclaimer, ElementTextStyle.SmallText);
            // Both buttons run the model's commands exactly as passed in, so model must not be
            // null and its commands decide what Done and Need help do.
            DoneButtonViewModel = new ElementActionViewModel(model.DoneCommand, CallToActionStyleType.Positive, _resources.ButtonDone);
            NeedHelpButtonViewModel = new ElementActionViewModel(model.NeedHelpCommand, CallToActionStyleType.Secondary, _resources.ButtonNeedHelp);
        }

        /// <summary>
        /// Does all its work synchronously and returns Task.CompletedTask, which fits the
        /// Func&lt;Task&gt; that NonMvvmCrossAsyncCommand is built with.
        /// </summary>
        private Task PerformCopy(string text)
        {
            // Dashes are stripped from the account number and sort code before they reach here, so
            // they paste as plain digits into banking apps, for example a sort code shown as
            // "12-34-56" is copied as "123456". The account name and payment reference are copied
            // exactly as shown. A null account number or sort code would throw, so each copied
            // session field must be set.
            _clipboardComponent.CopyToClipboard(text);
            // Presented after CopyToClipboard returns, with the same confirmation text whichever
            // field was copied.
            _transientNotificationPresenter.Present(new TransientNotificationViewModel(_commonResources.CopiedToClipboardConfirmation));
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// A plain carrier for the caller's two button commands into Initialize; it has no logic, and
    /// the attribute keeps it out of code coverage measurement.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SinglePaymentInAppPayOperationModel
    {
        public IAsyncCommand<string> DoneCommand { get; set; }
        public IAsyncCommand<string> NeedHelpCommand { get; set; }
    }
}
