/*
 * Handles taps on the info icons, error links and description links of the single payment detail
 * form. Each action first reports a SinglePaymentDetailsEventType through the callback passed to
 * SetInvokeUserEventAction. It then does one of three things: shows an alert built from resource
 * strings, dials the enquiries number on the main thread, or, for tax relief, shows an alert whose
 * inline link opens an external page. Every action returns an already completed task, so its
 * command finishes as soon as the popup or dial request has been handed off. If commands fire
 * before the callback is set, the popup or dial still happens but no event is reported.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.ViewModels.Support.ConfirmationDialer;
using Bellalin.Mobile.ViewModels.Support.Products.Cards;

namespace Bellalin.Mobile.ViewModels.Pensions.SinglePayment
{
    public class SinglePaymentInAppDetailCalsaroElementActions : ISinglePaymentInAppDetailCalsaroElementActions
    {
        /// <summary>
        /// Stays null until SetInvokeUserEventAction runs. Every action invokes it with ?., so taps
        /// before then skip reporting instead of throwing.
        /// </summary>
        private Action<SinglePaymentDetailsEventType> _invokeUserEvent;
        private readonly IMainThreadComponent _mainThreadComponent;
        private readonly IConfirmationDialer _confirmationDialer;
        private readonly ISimplePopupPresenter _simplePopupPresenter;
        private readonly IWebNavigator _webNavigator;
        private readonly ICommonCtaResources _commonCtaResources;
        private readonly ISinglePaymentInAppDetailResources _resources;

        /// <summary>
        /// Each getter builds a new command object on every read, so two reads of the same property
        /// return two distinct command instances.
        /// </summary>
        public IAsyncCommand AntiFinancialCrimeChecksCommand => new NonMvvmCrossAsyncCommand(AntiFinancialCrimeChecksAction);
        public IAsyncCommand ResidentialStatusInfoCommand => new NonMvvmCrossAsyncCommand(ResidentialStatusInfoAction);
        public IAsyncCommand ResidentialStatusErrorCommand => new NonMvvmCrossAsyncCommand(ResidentialStatusErrorAction);
        public IAsyncCommand EmploymentStatusInfoCommand => new NonMvvmCrossAsyncCommand(EmploymentStatusInfoAction);
        public IAsyncCommand TaxReliefInfoCommand => new NonMvvmCrossAsyncCommand(TaxReliefInfoAction);
        public IAsyncCommand UnemployedPaymentDescriptionCommand => new NonMvvmCrossAsyncCommand(UnemployedPaymentDescriptionAction);
        public IAsyncCommand SourceOfFundsInfoCommand => new NonMvvmCrossAsyncCommand(SourceOfFundsInfoAction);
        public IAsyncCommand BankAccountTypeErrorCommand => new NonMvvmCrossAsyncCommand(BankAccountTypeErrorAction);

        public SinglePaymentInAppDetailCalsaroElementActions(IMainThreadComponent mainThreadComponent,
            IConfirmationDialer confirmationDialer,
            ISimplePopupPresenter simplePopupPresenter,
            IWebNavigator webNavigator,
            ICommonCtaResources commonCtaResources,
            ISinglePaymentInAppDetailResources resources)
        {
            _mainThreadComponent = mainThreadComponent;
            _confirmationDialer = confirmationDialer;
            _simplePopupPresenter = simplePopupPresenter;
            _webNavigator = webNavigator;
            _commonCtaResources = commonCtaResources;
            _resources = resources;
        }

        /// <summary>
        /// Replaces any earlier callback. Passing null turns off event reporting but leaves popups,
        /// links and dialing working.
        /// </summary>
        public void SetInvokeUserEventAction(Action<SinglePaymentDetailsEventType> invokeUserEvent)
        {
            _invokeUserEvent = invokeUserEvent;
        }

        private Task AntiFinancialCrimeChecksAction()
        {
            // In every action the event is raised before the UI step, so it is already recorded if
            // the popup or dial call throws afterwards.
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.SubtitleLinkClicked);
            ShowPopup(_resources.AntiFinancialCrimeChecksToolTipTitle, _resources.AntiFinancialCrimeChecksToolTipDescription);
            return Task.CompletedTask;
        }

        private Task ResidentialStatusInfoAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.ResidentialStatusInfoClicked);
            ShowPopup(_resources.ResidentialStatusToolTipTitle, _resources.NewResidentialStatusToolTipDescription);
            return Task.CompletedTask;
        }

        private Task ResidentialStatusErrorAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.ResidentialStatusErrorClicked);
            // Error taps show no explanatory popup and go straight to CallUs. The unemployed
            // payment description and bank account type error actions take the same route.
            CallUs();
            return Task.CompletedTask;
        }

        private Task EmploymentStatusInfoAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.EmploymentStatusInfoClicked);
            ShowPopup(_resources.EmploymentStatusToolTipTitle, _resources.NewEmploymentStatusToolTipDescription);
            return Task.CompletedTask;
        }

        private Task TaxReliefInfoAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.TaxReliefInfoClicked);
            // The link command is created afresh on each tap. Tapping the link text inside the
            // popup runs TaxReliefInfoLinkAction, which reports a second, separate event from the
            // one raised just above.
            ShowPopupWithLink(_resources.NewTaxReliefToolTipTitle,
                    _resources.NewTaxReliefToolTipDescription,
                    _resources.NewTaxReliefToolTipDescriptionLinkText,
                    new NonMvvmCrossAsyncCommand(TaxReliefInfoLinkAction));

            return Task.CompletedTask;
        }

        private Task TaxReliefInfoLinkAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.TaxReliefInfoLinkClicked);
            // Hands the lifetime allowance path to the web navigator's external opener instead of
            // navigating inside the app.
            _webNavigator.OpenUrlExternally(PensionPaths.LifetimeAllowancePath);
            return Task.CompletedTask;
        }

        private Task UnemployedPaymentDescriptionAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.PaymentDescriptionActionClicked);
            CallUs();
            return Task.CompletedTask;
        }

        private Task SourceOfFundsInfoAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.SourceOfFundsInfoClicked);
            ShowPopup(_resources.FundSourceToolTipTitle, _resources.NewFundSourceToolTipDescription);

            return Task.CompletedTask;
        }

        private Task BankAccountTypeErrorAction()
        {
            _invokeUserEvent?.Invoke(SinglePaymentDetailsEventType.BankAccountTypeErrorClicked);
            CallUs();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Builds a two-element alert: a centred title in the NavigationBarTitle1 style, then the
        /// description in the element's default style. The single OK button carries a null command,
        /// so pressing it runs no action of its own beyond what the presenter does.
        /// </summary>
        private void ShowPopup(string title, string description)
        {
            var viewModel = new ElementBasedAlertViewModel
            {
                ElementViewModels = new List<ElementViewModel>
                {
                    new ElementTextViewModel(
                        text: title,
                        style: ElementTextStyle.NavigationBarTitle1,
                        alignment: Alignment.Center),
                    new ElementTextViewModel(text: description
                    )
                },
                NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null)
            };

            _simplePopupPresenter.ShowElementBasedAlert(viewModel);
        }

        /// <summary>
        /// Uses the same layout and OK button as ShowPopup, but the description becomes an
        /// ElementLinksViewModel in Body1MediumGrey. That element pairs the descriptionLink text
        /// with linkCommand and sizes its width to fit the content. Only one link is passed per
        /// call, because the list is built with a single entry.
        /// </summary>
        private void ShowPopupWithLink(string title, string description, string descriptionLink, IAsyncCommand linkCommand)
        {
            var links = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(descriptionLink, linkCommand)
            };

            var viewModel = new ElementBasedAlertViewModel
            {
                ElementViewModels = new List<ElementViewModel>
                {
                    new ElementTextViewModel(
                        text: title,
                        style: ElementTextStyle.NavigationBarTitle1,
                        alignment: Alignment.Center),
                    new ElementLinksViewModel(
                        linksWithCommands: links,
                        text: description,
                        isResizingWidthToFitContent: true,
                        elementMargins: null,
                        style: ElementTextStyle.Body1MediumGrey)
                },
                NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null)
            };

            _simplePopupPresenter.ShowElementBasedAlert(viewModel);
        }

        private void CallUs()
        {
            // Dialing is posted to the main thread whichever thread the command happens to run on.
            // The number is always the single general enquiries string, whichever action triggered
            // the call.
            _mainThreadComponent.RunOnMainThread(() =>
            {
                _confirmationDialer
                    .Dial(new ConfirmationDialerCallModel
                    {
                        PhoneNumber = PhoneNumberStrings.CalsaroSinglePaymentGeneralEnquiries
                    });
            });
        }
    }
}
