/*
 * Builds the review-and-submit screen for a single pension payment as a flat list of element view
 * models, then sends the payment step when the user confirms. SetUp reads the session from the
 * repository and rebuilds Elements in a fixed order: header, personal details, payment details,
 * fund allocation, then footer. The later handlers read the session and submit button that SetUp
 * stores in fields. The submit button starts disabled, and the consent checkbox toggles it while
 * raising DataSetUpdated. Submitting shows a progress popup and branches on payment method. It
 * then either shows an error alert or runs the caller's continue command.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Payment;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Authentication;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class SinglePaymentSubmitCalsaroChildViewModel : BaseChildViewModel, ISinglePaymentSubmitCalsaroChildViewModel
    {
        /// <summary>
        /// Loaded in SetUp; for non-Bacs payments the submit path adds the fetched payment methods
        /// to it and writes it back through the repository.
        /// </summary>
        private Models.Pension.SinglePaymentSession _singlePaymentSession;
        /// <summary>
        /// Held in a field so the checkbox handler can change Enabled after the footer has been
        /// built; it is only assigned inside SetUp.
        /// </summary>
        private Presentation.Elements.ElementActionViewModel _buttonSubmit;

        private readonly Presentation.Popup.ISimplePopupPresenter _simplePopupPresenter;
        private readonly ISynchronousBasicRepository<Models.Pension.SinglePaymentSession> _sessionRepository;
        private readonly IWebNavigator _webNavigator;
        private readonly ISinglePaymentInAppCommonResources _commonResources;
        private readonly ICommonCtaResources _commonCtaResources;
        private readonly ISinglePaymentInAppSubmitResources _submitResources;
        private readonly ISinglePaymentRequestBehavior _singlePaymentRequestBehavior;
        private readonly IPaymentBehavior _paymentBehavior;

        /// <summary>
        /// Raised when the tax relief title link or the link inside its popup is tapped, before the
        /// popup opens or the URL is launched.
        /// </summary>
        public event EventHandler<SinglePaymentSubmitEventType> OnUserEvent;
        /// <summary>
        /// Raised after the consent checkbox changes the submit button's Enabled state, so a
        /// listener can refresh; the Elements list itself is not replaced.
        /// </summary>
        public event EventHandler DataSetUpdated;
        /// <summary>
        /// The same list instance is kept for the object's lifetime; SetUp clears and refills it in
        /// place.
        /// </summary>
        public IList<Presentation.Elements.ElementViewModel> Elements { get; } = new List<Presentation.Elements.ElementViewModel>();

        public SinglePaymentSubmitCalsaroChildViewModel(ISimplePopupPresenter simplePopupPresenter,
            ISynchronousBasicRepository<Models.Pension.SinglePaymentSession> sessionRepository,
            IWebNavigator webNavigator,
            ISinglePaymentInAppCommonResources singlePaymentCommonResources,
            ICommonCtaResources commonCtaResources,
            ISinglePaymentInAppSubmitResources submitResources,
            ISinglePaymentRequestBehavior singlePaymentRequestBehavior,
            IPaymentBehavior paymentBehavior)
        {
            _simplePopupPresenter = simplePopupPresenter;
            _sessionRepository = sessionRepository;
            _webNavigator = webNavigator;
            _commonResources = singlePaymentCommonResources;
            _commonCtaResources = commonCtaResources;
            _submitResources = submitResources;
            _singlePaymentRequestBehavior = singlePaymentRequestBehavior;
            _paymentBehavior = paymentBehavior;
        }

        /// <summary>
        /// Because Elements is cleared first, calling SetUp again rebuilds the screen rather than
        /// appending duplicates, and it re-reads the session each time. continueCommand runs only
        /// after a successful submit, while needHelpCommand is bound straight to the help button.
        /// </summary>
        public void SetUp(IAsyncCommand continueCommand, IAsyncCommand<string> needHelpCommand)
        {
            _singlePaymentSession = _sessionRepository.Get<Models.Pension.SinglePaymentSession>();

            Elements.Clear();
            AddHeaderElements();
            AddPersonalDetailsElements();
            AddPaymentDetailsElements();
            AddPaymentAllocationElements();
            AddFooterElements(continueCommand, needHelpCommand);
        }

        private void AddHeaderElements()
        {
            Elements.Add(new ElementStepCounterViewModel(4, 3));
            Elements.Add(new ElementTextViewModel(SinglePaymentSubmitStrings.PageHeaderCalsaro, ElementTextStyle.Header));
            Elements.Add(new ElementTextViewModel(SinglePaymentSubmitStrings.PageSubheader));
        }

        private void AddPersonalDetailsElements()
        {
            Elements.Add(new ElementDividerViewModel());
            Elements.Add(new ElementTextViewModel(SinglePaymentSubmitStrings.PersonalDetailsSectionTitle, ElementTextStyle.SubTitle));

            Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.ResidencyTitle,
                                                                   _singlePaymentSession.ResidencyStatus));

            Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.EmploymentTitle,
                                                                   _singlePaymentSession.EmploymentStatus));

            // The occupation row is left out when the occupation is null or empty.
            if (_singlePaymentSession.CurrentOccupation.IsNotNullOrEmpty())
            {
                Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.OccupationTitle,
                                                                       _singlePaymentSession.CurrentOccupation));
            }

            // Decimal equality ignores scale, so both 0m and 0.00m hide the salary row, while
            // 0.01m shows it.
            if (!_singlePaymentSession.AnnualSalary.Equals(decimal.Zero))
            {
                Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.SalaryTitle,
                                                                       _singlePaymentSession.AnnualSalary.ToCurrencyString()));
            }
        }

        private void AddPaymentDetailsElements()
        {
            // A single tappable link attached to the tax relief row; tapping it runs
            // TaxReliefTitleLinkTapped, which opens the explanatory popup.
            var highCharges = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(SinglePaymentSubmitStrings.TaxReliefTitleLinkSection,
                            new NonMvvmCrossAsyncCommand(TaxReliefTitleLinkTapped))
            };

            Elements.Add(new ElementDividerViewModel());
            Elements.Add(new ElementTextViewModel(SinglePaymentSubmitStrings.PaymentDetailsSectionTitle, ElementTextStyle.SubTitle));
            Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.FundSourceTitle, _singlePaymentSession.FundSource));

            // Any method other than Bacs is labelled as card here, matching the two-way branch in
            // SubmitRequest.
            var paymentMethod = _singlePaymentSession.PaymentMethod == Models.Pension.PaymentMethod.Bacs
                ? SinglePaymentSubmitStrings.PaymentMethodBacs : SinglePaymentSubmitStrings.PaymentMethodCard;

            Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.PaymentMethodTitle, paymentMethod));

            Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.PaymentAmountTitle, _singlePaymentSession.PaymentAmount.ToCurrencyString()));
            Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.TaxReliefTitle, _singlePaymentSession.TaxReliefAmount.ToCurrencyString(), highCharges));

        }

        private void AddPaymentAllocationElements()
        {
            Elements.Add(new ElementDividerViewModel());
            Elements.Add(new ElementTextViewModel(SinglePaymentSubmitStrings.PaymentAllocationSectionTitle, ElementTextStyle.SubTitle));

            // The single-row branch is taken when the flag is false or null. It shows the
            // investment approach at a fixed 100% instead of listing individual funds.
            if (_singlePaymentSession?.AllowFundsAllocationEdit != true)
            {
                Elements.Add(new ElementPrioritizedTitleValueViewModel(_singlePaymentSession?.InvestmentApproach, "100%"));
            }
            else
            {
                foreach (var fund in _singlePaymentSession.FundAllocations)
                {
                    string title = $"{fund.FundName}:";
                    // A fund with no suggested allocation displays as 0%. For example, a fund
                    // named Growth with a null allocation becomes the row "Growth:" / "0%".
                    string value = $"{fund.SuggestedAllocation ?? 0}%";

                    Elements.Add(new ElementPrioritizedTitleValueViewModel(title, value));
                }
            }
            Elements.Add(new ElementDividerViewModel());
        }

        private void AddFooterElements(IAsyncCommand continueCommand, IAsyncCommand<string> needHelpCommand)
        {
            // The command's string argument is ignored; the button only invokes SubmitRequest with
            // the caller's continue command. It stays disabled until consent is ticked.
            _buttonSubmit = new ElementActionViewModel(
                                    new NonMvvmCrossAsyncCommand<string>(s => SubmitRequest(continueCommand)),
                                    CallToActionStyleType.Secondary,
                                    SinglePaymentSubmitStrings.NextSubmit)
            { Enabled = false };

            // Left empty, so the consent text carries no tappable links.
            var linkCommands = new List<KeyValuePair<string, IAsyncCommand>>();
            var checkboxViewModel = new ElementCheckBoxViewModel(new ElementLinksViewModel(
                                    linkCommands, SinglePaymentSubmitStrings.ConfirmConsentCheckbox, false, null,
                                    new ElementTextStyle?(ElementTextStyle.SubText)));

            // This subscription is what ties the submit button's enabled state to the checkbox.
            checkboxViewModel.CheckBoxStateChange += CheckboxViewModel_OnCheckBoxStateChange;

            var bullets = new List<string>
            {
                SinglePaymentSubmitStrings.PaymentDisclaimerBulletOneBoldSection,
                SinglePaymentSubmitStrings.PaymentDisclaimerBulletTwoBoldSection,
                SinglePaymentSubmitStrings.PaymentDisclaimerBulletThreeBoldSection,
                SinglePaymentSubmitStrings.PaymentDisclaimerBulletFourBoldSection
            };

            Elements.Add(new ElementTextViewModel(SinglePaymentSubmitStrings.PaymentDisclaimerTitle, ElementTextStyle.Small));
            Elements.Add(new ElementTextViewModel(SinglePaymentSubmitStrings.PaymentDisclaimerBulletpointsCalsaro, ElementTextStyle.SubText, bullets, Alignment.Left));
            Elements.Add(checkboxViewModel);

            Elements.Add(_buttonSubmit);
            Elements.Add(new ElementActionViewModel(needHelpCommand, CallToActionStyleType.NoBorder, _commonResources.ButtonNeedHelp));
        }

        /// <summary>
        /// Raises the user event first, then builds a popup with a title and a description
        /// containing one link that opens the external page. The OK action has no command attached.
        /// Nothing is awaited, so a completed task is returned.
        /// </summary>
        private Task TaxReliefTitleLinkTapped()
        {
            OnUserEvent?.Invoke(this, SinglePaymentSubmitEventType.TaxReliefTitleTapped);

            var links = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(_commonResources.TaxReliefToolTipDescriptionLinkText,
                                                        new NonMvvmCrossAsyncCommand(TaxReliefLinkTapped))
            };

            var alertModel = new ElementBasedAlertViewModel
            {
                ElementViewModels = new List<ElementViewModel>
                {
                    new ElementTextViewModel(_commonResources.TaxReliefToolTipTitle, ElementTextStyle.BigHeading),
                    new ElementLinksViewModel(links, _commonResources.TaxReliefToolTipDescription, true)
                },
                NeutralAction =
                    new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null)
            };

            _simplePopupPresenter.ShowElementBasedAlert(alertModel);

            return Task.CompletedTask;
        }

        private Task TaxReliefLinkTapped()
        {
            OnUserEvent?.Invoke(this, SinglePaymentSubmitEventType.TaxReliefInfoLinkTapped);
            // Opens the path in the device's external handler rather than inside the app.
            _webNavigator.OpenUrlExternally(PensionPaths.LifetimeAllowancePath);

            return Task.CompletedTask;
        }

        private void CheckboxViewModel_OnCheckBoxStateChange(object sender, bool e)
        {
            // The button mirrors the checkbox exactly: ticking enables submit and unticking
            // disables it again.
            _buttonSubmit.Enabled = e;
            DataSetUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// error stays null unless the chosen call reports one. The progress popup is dismissed on
        /// both branches before deciding between the alert and continuing.
        /// </summary>
        private async Task SubmitRequest(IAsyncCommand continueCommand)
        {
            Models.Results.Error error = null;
            await _simplePopupPresenter.ShowProgressAsync(AuthenticationStringResources.PleaseWaitMessage);

            // Bacs sends the payment request immediately. Other methods only fetch the available
            // payment methods, which are stored in the session for a later step.
            if (_singlePaymentSession.PaymentMethod == Models.Pension.PaymentMethod.Bacs)
            {
                var singlePaymentResult = await _singlePaymentRequestBehavior.MakeSinglePaymentRequest(_singlePaymentSession.PensionProduct.PolicyNumber);
                error = singlePaymentResult.Error;
            }
            else
            {
                var paymentMethodsResult = await _paymentBehavior.GetAvailablePaymentMethods(
                    _singlePaymentSession.PensionProduct.PolicyNumber,
                    _singlePaymentSession.PaymentAmount,
                    Models.Payment.JourneyRequiringPayment.PensionSinglePayment);

                // A non-null ResultData counts as success. Only then is the session updated, so
                // code reading the repository afterwards sees the fetched methods.
                if (paymentMethodsResult.ResultData != null)
                {
                    // Reuses an existing journey if present, so other data already on it is kept
                    // and only the methods result is overwritten.
                    _singlePaymentSession.PaymentJourney ??= new Models.Payment.PaymentJourney();
                    _singlePaymentSession.PaymentJourney.GetAvailablePaymentMethodsResult = paymentMethodsResult.ResultData;

                    _sessionRepository.Update(_singlePaymentSession);
                }
                else
                    error = paymentMethodsResult.Error;
            }

            // Dismissed before any alert is shown, so the error popup does not sit under the
            // progress indicator.
            await _simplePopupPresenter.DismissProgressAsync();

            if (error != null)
            {
                ShowErrorAlert(error);
                return;
            }

            // Reached only when neither call produced an error.
            await continueCommand.ExecuteAsync();
        }

        private void ShowErrorAlert(Models.Results.Error error)
        {
            // An exact type comparison, so subclasses of ConnectionError fall through to the
            // generic failure alert rather than the connectivity message.
            if (error.GetType() == typeof(Models.Results.Errors.ConnectionError))
            {
                _simplePopupPresenter.ShowAlert(new AlertViewModel
                {
                    Message = _submitResources.NoConnectivityMessage,
                    NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null)
                });
            }
            else
            {
                _simplePopupPresenter.ShowAlert(new AlertViewModel
                {
                    Title = _submitResources.ApiFailureTitle,
                    Message = _submitResources.PleaseTryAgain,
                    NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null)
                });
            }
        }
    }
}
