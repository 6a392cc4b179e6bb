/*
 * Turns taps on the single-payment "my money" details screen into visible responses. Info taps,
 * including the subtitle link, open a plain text popup. Three error or description taps hand a
 * fixed phone number to the confirmation dialer. The tax relief taps open either a popup with a
 * link or an external page. A host first passes a callback to SetUp; every action then reports its
 * event type through that callback before doing anything else, and skips the report if SetUp was
 * never called.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.ViewModels.Support.ConfirmationDialer;
using Bellalin.Mobile.ViewModels.Support.Products.Cards;

namespace Bellalin.Mobile.ViewModels.Pensions.SinglePayment
{
    public class SinglePaymentDetailsMyMoneyElementActions : ISinglePaymentDetailsMyMoneyElementActions
    {
        /// <summary>
        /// Callback given by SetUp. It stays null until then, and the null-conditional call in each
        /// action then drops the event instead of throwing.
        /// </summary>
        private Action<SinglePaymentDetailsEventType> _invokeUserEvent;

        private readonly IMainThreadComponent _mainThreadComponent;
        private readonly IConfirmationDialer _confirmationDialer;
        private readonly ISimplePopupPresenter _simplePopupPresenter;
        private readonly IWebNavigator _webNavigator;

        private readonly ISinglePaymentDetailsMyMoneyResources _resources;
        private readonly ISinglePaymentInAppCommonResources _commonResources;
        private readonly ICommonCtaResources _commonCtaResources;

        /// <summary>
        /// Each read of this or any other command property creates a new command object, so two
        /// reads never return the same instance.
        /// </summary>
        public IAsyncCommand SubtitleLinkCommand =>
            new NonMvvmCrossAsyncCommand(SubtitleLinkAction);

        public IAsyncCommand ResidentialStatusInfoCommand =>
            new NonMvvmCrossAsyncCommand(ResidentialStatusInfoAction);

        public IAsyncCommand EmploymentStatusInfoCommand =>
            new NonMvvmCrossAsyncCommand(EmploymentStatusInfoAction);

        public IAsyncCommand ResidentialStatusErrorCommand =>
            new NonMvvmCrossAsyncCommand(ResidentialStatusErrorAction);

        public IAsyncCommand BankAccountTypeErrorCommand =>
            new NonMvvmCrossAsyncCommand(BankAccountTypeErrorAction);

        public IAsyncCommand PaymentDescriptionCommand =>
            new NonMvvmCrossAsyncCommand(PaymentDescriptionAction);

        public IAsyncCommand TaxReliefInfoCommand =>
            new NonMvvmCrossAsyncCommand(TaxReliefInfoAction);

        public IAsyncCommand TaxReliefInfoLinkCommand =>
            new NonMvvmCrossAsyncCommand(TaxReliefInfoLinkAction);

        public IAsyncCommand SourceOfFundsInfoCommand =>
            new NonMvvmCrossAsyncCommand(SourceOfFundsInfoAction);

        /// <summary>
        /// Only stores dependencies. Nothing is shown or reported until a command runs, and event
        /// reporting also needs SetUp to have been called.
        /// </summary>
        public SinglePaymentDetailsMyMoneyElementActions(
            IMainThreadComponent mainThreadComponent,
            IConfirmationDialer confirmationDialer,
            ISimplePopupPresenter simplePopupPresenter,
            IWebNavigator webNavigator,
            ISinglePaymentDetailsMyMoneyResources resources,
            ISinglePaymentInAppCommonResources commonResources,
            ICommonCtaResources commonCtaResources)
        {
            _mainThreadComponent = mainThreadComponent;
            _confirmationDialer = confirmationDialer;
            _simplePopupPresenter = simplePopupPresenter;
            _webNavigator = webNavigator;
            _resources = resources;
            _commonResources = commonResources;
            _commonCtaResources = commonCtaResources;
        }

        /// <summary>
        /// Replaces any earlier callback, so a later call redirects all following event reports.
        /// </summary>
        public void SetUp(Action<SinglePaymentDetailsEventType> invokeUserEvent) =>
            _invokeUserEvent = invokeUserEvent;

        private Task SubtitleLinkAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.SubtitleLinkClicked);

            // The subtitle link shows the fraud checks title and detail in a plain popup rather
            // than navigating anywhere.
            ShowPopup(_resources.PopupFraudChecksTitle, _resources.PopupFraudChecksDetail);

            return Task.CompletedTask;
        }

        private Task ResidentialStatusInfoAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.ResidentialStatusInfoClicked);

            ShowPopup(_resources.PopupQuestionResidentialTitle, _resources.PopupQuestionResidentialDetail);

            return Task.CompletedTask;
        }

        private Task EmploymentStatusInfoAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.EmploymentStatusInfoClicked);

            ShowPopup(_resources.PopupQuestionEmploymentStatusTitle, _resources.PopupQuestionEmploymentStatusDetail);

            return Task.CompletedTask;
        }

        private Task ResidentialStatusErrorAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.ResidentialStatusErrorClicked);

            // Residential status error, bank account type error and payment description all end
            // here, with the same general enquiries number.
            CallUs();

            return Task.CompletedTask;
        }

        private Task BankAccountTypeErrorAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.BankAccountTypeErrorClicked);

            CallUs();

            return Task.CompletedTask;
        }

        private Task PaymentDescriptionAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.PaymentDescriptionActionClicked);

            CallUs();

            return Task.CompletedTask;
        }

        private Task TaxReliefInfoAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.TaxReliefInfoClicked);

            // The link inside the popup gets its own new command over TaxReliefInfoLinkAction.
            // Tapping it reports TaxReliefInfoLinkClicked and opens the external page, exactly as
            // TaxReliefInfoLinkCommand does.
            ShowPopupWithLink(
                _commonResources.TaxReliefToolTipTitle,
                _commonResources.TaxReliefToolTipDescription,
                _commonResources.TaxReliefToolTipDescriptionLinkText,
                new NonMvvmCrossAsyncCommand(TaxReliefInfoLinkAction));

            return Task.CompletedTask;
        }

        private Task TaxReliefInfoLinkAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.TaxReliefInfoLinkClicked);

            // Opens the fixed pension path outside the app, with no popup or confirmation first.
            _webNavigator.OpenUrlExternally(PensionPaths.LifetimeAllowancePath);

            return Task.CompletedTask;
        }

        private Task SourceOfFundsInfoAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.SourceOfFundsInfoClicked);

            ShowPopup(_resources.PopupQuestionSourceOfFundsTitle, _resources.PopupQuestionSourceOfFundsDetail);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Builds a two-element alert: the title in the small text style, then the description in
        /// the default style. It has one neutral button labelled with the shared Ok text and no
        /// command attached.
        /// </summary>
        private void ShowPopup(string title, string description)
        {
            var popup = new ElementBasedAlertViewModel
            {
                ElementViewModels = new List<ElementViewModel>
                {
                    new ElementTextViewModel(title, ElementTextStyle.Small),
                    new ElementTextViewModel(description)
                },

                NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null)
            };

            _simplePopupPresenter.ShowElementBasedAlert(popup);
        }

        /// <summary>
        /// Like ShowPopup, except the title uses the subheading style and the description becomes a
        /// links element in the body style. That element's single link pairs the descriptionLink
        /// text with linkCommand.
        /// </summary>
        private void ShowPopupWithLink(
            string title,
            string description,
            string descriptionLink,
            IAsyncCommand linkCommand)
        {
            var views = new List<ElementViewModel>
            {
                new ElementTextViewModel(title, ElementTextStyle.Subheading)
            };

            var descriptionView = new ElementLinksViewModel(
                new List<KeyValuePair<string, IAsyncCommand>> { new KeyValuePair<string, IAsyncCommand>(descriptionLink, linkCommand) },
                description,
                style: ElementTextStyle.Body);

            var popup = new ElementBasedAlertViewModel
            {
                ElementViewModels = views,

                NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null)
            };

            // Added after the alert is built, through ElementViewModels, so it comes after the
            // title in the list.
            popup.ElementViewModels.Add(descriptionView);

            _simplePopupPresenter.ShowElementBasedAlert(popup);
        }
        
        /// <summary>
        /// The model is built and the dialer is called inside the delegate passed to
        /// RunOnMainThread. That work is handed to the main thread component rather than run
        /// directly by the calling action. The number is a fixed string, not taken from the
        /// injected resources.
        /// </summary>
        private void CallUs() => _mainThreadComponent.RunOnMainThread(() =>
        {
            var phoneNumber = PhoneNumberStrings.MyMoneySinglePaymentGeneralEnquiries;

            var model = new ConfirmationDialerCallModel
            {
                PhoneNumber = phoneNumber
            };

            _confirmationDialer.Dial(model);
        });
    }
}
