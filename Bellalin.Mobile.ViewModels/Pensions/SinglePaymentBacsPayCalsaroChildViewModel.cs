/*
 * Builds the last screen of a single payment by bank transfer. SetUp reads the stored
 * single-payment session and turns its amount, beneficiary, reference, account number and sort
 * code into display elements. It also adds done and help actions wired to commands the caller
 * supplies. The reference, account number and sort code rows each carry a copy action that puts
 * the value on the clipboard and shows a short confirmation. Every property stays null until SetUp
 * runs, and each setter goes through SetPropertyIfChanged so bound views see the new elements.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Clipboard;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.TransientNotification;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class SinglePaymentBacsPayCalsaroChildViewModel : BaseChildViewModel, ISinglePaymentBacsPayCalsaroChildViewModel
    {
        /// <summary>
        /// Local image name shared by every copy icon that CreateCopyAction builds.
        /// </summary>
        private const string CopyImageName = "icon_copy";

        private ElementStepCounterViewModel _progressIndicatorViewModel;
        private string _paymentInstructions;
        private ElementTitleValueWithActionViewModel _paymentAmountViewModel;
        private ElementTitleValueWithActionViewModel _accountNameViewModel;
        private ElementTitleValueWithActionViewModel _paymentReferenceViewModel;
        private ElementTitleValueWithActionViewModel _accountNumberViewModel;
        private ElementTitleValueWithActionViewModel _sortCodeViewModel;
        private ElementActionViewModel _doneViewModel;
        private ElementActionViewModel _needHelpViewModel;

        /// <summary>
        /// Read once at each SetUp call and not kept, so later changes to the session reach the
        /// elements only if SetUp runs again.
        /// </summary>
        private readonly ISynchronousBasicRepository<Models.Pension.SinglePaymentSession> _sessionRepository;
        private readonly IClipboardComponent _clipboardComponent;
        private readonly ITransientNotificationPresenter _transientNotificationPresenter;

        public ElementStepCounterViewModel ProgressIndicatorViewModel
        {
            get => _progressIndicatorViewModel;

            private set => SetPropertyIfChanged(ref _progressIndicatorViewModel, value);
        }

        public string PaymentInstructions
        {
            get => _paymentInstructions;

            private set => SetPropertyIfChanged(ref _paymentInstructions, value);
        }

        public ElementTitleValueWithActionViewModel PaymentAmountViewModel
        {
            get => _paymentAmountViewModel;

            private set => SetPropertyIfChanged(ref _paymentAmountViewModel, value);
        }

        public ElementTitleValueWithActionViewModel AccountNameViewModel
        {
            get => _accountNameViewModel;

            private set => SetPropertyIfChanged(ref _accountNameViewModel, value);
        }

        public ElementTitleValueWithActionViewModel PaymentReferenceViewModel
        {
            get => _paymentReferenceViewModel;

            private set => SetPropertyIfChanged(ref _paymentReferenceViewModel, value);
        }

        public ElementTitleValueWithActionViewModel AccountNumberViewModel
        {
            get => _accountNumberViewModel;

            private set => SetPropertyIfChanged(ref _accountNumberViewModel, value);
        }

        public ElementTitleValueWithActionViewModel SortCodeViewModel
        {
            get => _sortCodeViewModel;

            private set => SetPropertyIfChanged(ref _sortCodeViewModel, value);
        }

        public ElementActionViewModel DoneViewModel
        {
            get => _doneViewModel;

            private set => SetPropertyIfChanged(ref _doneViewModel, value);
        }

        public ElementActionViewModel NeedHelpViewModel
        {
            get => _needHelpViewModel;

            private set => SetPropertyIfChanged(ref _needHelpViewModel, value);
        }

        /// <summary>
        /// Only stores the dependencies; no element exists until SetUp is called.
        /// </summary>
        public SinglePaymentBacsPayCalsaroChildViewModel(
            ISynchronousBasicRepository<Models.Pension.SinglePaymentSession> sessionRepository,
            IClipboardComponent clipboardComponent,
            ITransientNotificationPresenter transientNotificationPresenter)
        {
            _sessionRepository = sessionRepository;
            _clipboardComponent = clipboardComponent;
            _transientNotificationPresenter = transientNotificationPresenter;
        }

        /// <summary>
        /// Replaces all nine elements from the current session, so calling it again rebuilds the
        /// screen. The repository must hold a session, because its members are read without a null
        /// check.
        /// </summary>
        public void SetUp(IAsyncCommand<string> doneCommand, IAsyncCommand<string> needHelpCommand)
        {
            var session = _sessionRepository.Get<Models.Pension.SinglePaymentSession>();

            ProgressIndicatorViewModel = new ElementStepCounterViewModel(4, 4);
            // The amount is formatted with ToCurrencyString both here and in the total row, so the
            // instructions and the total show the same text.
            PaymentInstructions = string.Format(
                SinglePaymentBacsPayCalsaroStrings.PaymentInstructionsFormat,
                session.PaymentAmount.ToCurrencyString());
            // The amount and account name rows get only a title and a value, so unlike the three
            // rows below they have no copy button.
            PaymentAmountViewModel = new ElementTitleValueWithActionViewModel(
                SinglePaymentInAppCommonStrings.TotalToPayTitle, session.PaymentAmount.ToCurrencyString());
            AccountNameViewModel = new ElementTitleValueWithActionViewModel(
                SinglePaymentInAppCommonStrings.AccountNameTitle, session.Beneficiary);
            // The reference is copied as stored. The account number and sort code are shown with
            // their dashes but copied with every dash removed. With ?. a null account number or
            // sort code passes null on to the copy action instead of throwing here.
            PaymentReferenceViewModel = new ElementTitleValueWithActionViewModel(
                SinglePaymentInAppCommonStrings.PaymentReferenceTitle,
                session.UniqueAccountReference, CreateCopyAction(session.UniqueAccountReference), null, ViewModels.Resources.CommonStrings.Copy);
            AccountNumberViewModel = new ElementTitleValueWithActionViewModel(
                SinglePaymentInAppCommonStrings.AccountNumberTitle,
                session.AccountNumber, CreateCopyAction(session.AccountNumber?.Replace("-", string.Empty)), null, ViewModels.Resources.CommonStrings.Copy);
            SortCodeViewModel = new ElementTitleValueWithActionViewModel(
                SinglePaymentInAppCommonStrings.SortCodeTitle,
                session.SortCode, CreateCopyAction(session.SortCode?.Replace("-", string.Empty)), null, ViewModels.Resources.CommonStrings.Copy);
            // Done uses the Main style and help uses the Link style. Both only forward to the
            // commands passed into SetUp, which this class never runs itself.
            DoneViewModel = new ElementActionViewModel(doneCommand,
                Presentation.Details.ViewModels.CallToActionStyleType.Main, ViewModels.Resources.CommonStrings.Done);
            NeedHelpViewModel = new ElementActionViewModel(needHelpCommand,
                Presentation.Details.ViewModels.CallToActionStyleType.Link, SinglePaymentInAppCommonStrings.ButtonHelp);
        }

        /// <summary>
        /// Each call makes a new icon and a new command bound to its own text, so each row copies
        /// only its own value.
        /// </summary>
        private Tuple<ImageData, IAsyncCommand> CreateCopyAction(string text)
        {
            var image = new ImageData(ImageSource.Local, CopyImageName);
            // The lambda captures the text as it was at SetUp time, so a press copies that value
            // even if the session changes later.
            var command = new NonMvvmCrossAsyncCommand(() => PerformCopy(text));

            return new Tuple<ImageData, IAsyncCommand>(image, command);
        }

        private Task PerformCopy(string text)
        {
            // Dashes are removed from the account number and sort code before they reach here, so
            // a sort code shown as "12-34-56" is copied as "123456". The reference is copied
            // exactly as shown.
            _clipboardComponent.CopyToClipboard(text);

            // A new confirmation is built and shown on every press, including repeated presses of
            // the same row.
            var notification = new TransientNotificationViewModel(SinglePaymentInAppCommonStrings.CopiedToClipboardConfirmation);

            _transientNotificationPresenter.Present(notification);

            // The copy and the notification both run before returning, so an already completed
            // task meets the async command signature.
            return Task.CompletedTask;
        }
    }
}
