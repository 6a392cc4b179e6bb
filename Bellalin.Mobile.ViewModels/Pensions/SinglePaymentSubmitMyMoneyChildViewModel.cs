/*
 * Builds the final review-and-submit step of a single pension payment as an ordered list of
 * element view models read from a stored payment session, then sends the payment request once the
 * user ticks a consent checkbox. SetUp must run first: it loads the session, clears Elements and
 * appends the header, personal, payment, bank, allocation and footer sections in that fixed order,
 * which is the order the view shows them in. The consent checkbox toggles the submit button and
 * raises DataSetUpdated so the view can redraw. Submitting shows a progress popup, calls the
 * request behavior with the policy number, and then either shows a failure alert or runs the
 * continue command supplied by the parent.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Models.Results.Errors;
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
    public class SinglePaymentSubmitMyMoneyChildViewModel : BaseChildViewModel, ISinglePaymentSubmitMyMoneyChildViewModel
    {
        /// <summary>
        /// Raised with TaxReliefTitleTapped when the tax relief link in the payment section is
        /// tapped, and with TaxReliefInfoLinkTapped when the link inside the resulting popup is
        /// tapped.
        /// </summary>
        public event EventHandler<SinglePaymentSubmitEventType> UserEvent;

        private readonly ISinglePaymentRequestBehavior _singlePaymentRequestBehavior;

        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;
        private readonly IWebNavigator _webNavigator;

        /// <summary>
        /// Loaded by SetUp; every Add*Elements method reads its properties directly, so building
        /// the list relies on the repository returning a session, while SubmitRequest checks it for
        /// null.
        /// </summary>
        private SinglePaymentSession _singlePaymentSession;
        /// <summary>
        /// Kept in a field because the checkbox handler must change its Enabled flag after the
        /// footer has been built; each SetUp call replaces it with a new, disabled button.
        /// </summary>
        private ElementActionViewModel _buttonSubmit;

        private readonly ISimplePopupPresenter _simplePopupPresenter;
        private readonly ISinglePaymentInAppCommonResources _commonResources;

        private readonly ICommonCtaResources _commonCtaResources;
        private readonly ISinglePaymentInAppSubmitResources _submitResources;

        /// <summary>
        /// Rebuilt from scratch by SetUp; list order is display order, so the Add*Elements call
        /// order decides the page layout.
        /// </summary>
        public IList<ElementViewModel> Elements { get; } = new List<ElementViewModel>();

        /// <summary>
        /// Raised after the submit button's Enabled flag changes, telling the view to re-read the
        /// elements.
        /// </summary>
        public event EventHandler DataSetUpdated;

        public SinglePaymentSubmitMyMoneyChildViewModel(ISinglePaymentRequestBehavior singlePaymentRequestBehavior,
            ISynchronousBasicRepository<SinglePaymentSession> sessionRepository, IWebNavigator webNavigator,
            ISinglePaymentInAppCommonResources singlePaymentCommonResources, ICommonCtaResources commonCtaResources,
            ISinglePaymentInAppSubmitResources submitResources, ISimplePopupPresenter simplePopupPresenter)
        {
            _singlePaymentRequestBehavior = singlePaymentRequestBehavior;
            _sessionRepository = sessionRepository;
            _webNavigator = webNavigator;

            _commonResources = singlePaymentCommonResources;
            _commonCtaResources = commonCtaResources;
            _submitResources = submitResources;
            _simplePopupPresenter = simplePopupPresenter;
        }

        /// <summary>
        /// continueCommand runs only after a successful submit, while needHelpCommand is bound
        /// straight to the tertiary button; calling SetUp again reloads the session and rebuilds
        /// everything with the checkbox unticked and the button disabled.
        /// </summary>
        public void SetUp(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needHelpCommand)
        {
            _singlePaymentSession = _sessionRepository.Get<SinglePaymentSession>();

            // Clearing first keeps repeated SetUp calls from appending a second copy of every
            // section.
            Elements.Clear();

            AddHeaderElements();
            AddPersonalDetailsElements();
            AddPaymentDetailsElements();
            AddBankDetailsElements();
            AddPaymentAllocationElements();
            AddFooterElements(continueCommand, needHelpCommand);
        }

        private void AddHeaderElements()
        {
            // Marks this page as step 3 of 3 in the flow's step counter.
            Elements.Add(new ElementStepCounterViewModel(3, 3));
            Elements.Add(new ElementTextViewModel(SinglePaymentSubmitStrings.PageHeaderMyMoney));
            Elements.Add(new ElementTextViewModel(SinglePaymentSubmitStrings.PageSubheader, ElementTextStyle.Body2));
        }

        private void AddPersonalDetailsElements()
        {
            Elements.Add(new ElementDividerViewModel());
            Elements.Add(new ElementTextViewModel(SinglePaymentSubmitStrings.PersonalDetailsSectionTitle, ElementTextStyle.TextBoldAccentColorBold, Presentation.Elements.Alignment.left));
            Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.ResidencyTitle, _singlePaymentSession.ResidencyStatus, null, null, ElementTextStyle.Body2));
            Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.EmploymentTitle, _singlePaymentSession.EmploymentStatus, null, null, ElementTextStyle.Body2));

            // The occupation row appears only when a non-empty occupation is stored, so it is
            // absent for null or empty values.
            if (_singlePaymentSession.CurrentOccupation.IsNotNullOrEmpty())
            {
                Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.OccupationTitle, _singlePaymentSession.CurrentOccupation, null, null, ElementTextStyle.Body2));
            }

            // Any non-zero salary, negative included, shows a row; an exact zero hides it.
            if (!_singlePaymentSession.AnnualSalary.Equals(decimal.Zero))
            {
                Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.SalaryTitle,
                    _singlePaymentSession.AnnualSalary.ToCurrencyString(0), null, null, ElementTextStyle.Body2));
            }
        }

        private void AddPaymentDetailsElements()
        {
            // The tax relief row carries this single link, whose tap opens the explanatory popup
            // built in TaxReliefTitleLinkTapped.
            var taxReliefLinks = new List<KeyValuePair<string, IAsyncCommand>>()
            {
                new KeyValuePair<string, IAsyncCommand>(
                SinglePaymentSubmitStrings.TaxReliefTitleLinkSection, new NonMvvmCrossAsyncCommand(TaxReliefTitleLinkTapped))
            };

            Elements.Add(new ElementDividerViewModel());
            Elements.Add(new ElementTextViewModel(SinglePaymentSubmitStrings.PaymentDetailsSectionTitle, ElementTextStyle.TextBoldAccentColorBold, Presentation.Elements.Alignment.left));
            Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.PaymentAmountTitle, _singlePaymentSession.PaymentAmount.ToCurrencyString(), null, null, ElementTextStyle.Body2));
            Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.TaxReliefTitle, _singlePaymentSession.TaxReliefAmount.ToCurrencyString(), taxReliefLinks, null, ElementTextStyle.Body2));
            Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.FundSourceTitle, _singlePaymentSession.FundSource, null, null, ElementTextStyle.Body2));
        }

        private void AddBankDetailsElements()
        {
            Elements.Add(new ElementDividerViewModel());
            Elements.Add(new ElementTextViewModel(SinglePaymentSubmitStrings.BankDetailsSectionTitle, ElementTextStyle.TextBoldAccentColorBold, Presentation.Elements.Alignment.left));
            Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.AccountHolderTitle, _singlePaymentSession.AccountHolderName, null, null, ElementTextStyle.Body2));
            Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.AccountNumberTitle, _singlePaymentSession.AccountNumber, null, null, ElementTextStyle.Body2));
            Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.SortCodeTitle, _singlePaymentSession.SortCode, null, null, ElementTextStyle.Body2));

            if (_singlePaymentSession.BuildingSocietyNumber.IsNotNullOrEmpty())
            {
                Elements.Add(new ElementPrioritizedTitleValueViewModel(SinglePaymentSubmitStrings.BuildingSocietyRollNumberTitle, _singlePaymentSession.BuildingSocietyNumber, null, null, ElementTextStyle.Body2));
            }
        }

        private void AddPaymentAllocationElements()
        {
            Elements.Add(new ElementDividerViewModel());
            Elements.Add(new ElementTextViewModel(SinglePaymentSubmitStrings.PaymentAllocationSectionTitle, ElementTextStyle.TextBoldAccentColorBold, Presentation.Elements.Alignment.left));

            // One row per allocation, titled with the fund name plus a colon and valued with the
            // percentage, so an allocation of 60 reads "60%"; an empty list leaves only the
            // section title between two dividers.
            foreach (var fundAllocation in _singlePaymentSession.FundAllocations)
            {
                var fundTitle = fundAllocation.FundName + ":";
                var fundValue = $"{fundAllocation.AllocatedPercentage}%";
                Elements.Add(new ElementPrioritizedTitleValueViewModel(fundTitle, fundValue, null, null, ElementTextStyle.Body2));
            }

            Elements.Add(new ElementDividerViewModel());
        }

        private void AddFooterElements(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needHelpCommand)
        {
            // The button's command ignores its string argument and captures the parent's continue
            // command for SubmitRequest; it starts disabled so nothing can be submitted before
            // consent is given.
            _buttonSubmit = new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(s => SubmitRequest(continueCommand)),
                CallToActionStyleType.PrimaryAction,
                SinglePaymentSubmitStrings.ButtonSubmit)
            {
                Enabled = false
            };
            // Left empty, so the consent text has no tappable parts.
            var submitDisclaimerCheckBoxLinks = new List<KeyValuePair<string, IAsyncCommand>>();
            var checkboxViewModel = new ElementCheckBoxViewModel(
                new ElementLinksViewModel(submitDisclaimerCheckBoxLinks,
                    SinglePaymentSubmitStrings.ConfirmConsentCheckbox, false, null,
                    ElementTextStyle.TextAccentColorRegularSmall, null, null, 0, null,
                    ElementTextStyle.TextBoldAccentColorBoldSmall));
            // This subscription is the only link between the checkbox and the submit button's
            // Enabled state.
            checkboxViewModel.CheckBoxStateChange += CheckboxViewModel_OnCheckBoxStateChange;

            var disclaimerBulletpoints = new List<string>()
            {
                SinglePaymentSubmitStrings.PaymentDisclaimerBulletOneBoldSection,
                SinglePaymentSubmitStrings.PaymentDisclaimerBulletTwoBoldSection,
                SinglePaymentSubmitStrings.PaymentDisclaimerBulletThreeBoldSection,
                SinglePaymentSubmitStrings.PaymentDisclaimerBulletFourBoldSection,
                SinglePaymentSubmitStrings.PaymentDisclaimerBulletFiveBoldSection
            };
            Elements.Add(new ElementTextViewModel(SinglePaymentSubmitStrings.PaymentDisclaimerTitle, ElementTextStyle.TextBoldAccentColorBold, Presentation.Elements.Alignment.left));
            // The bold-section strings are passed alongside the bullet text so those parts of the
            // disclaimer are styled differently.
            Elements.Add(new ElementTextViewModel(SinglePaymentSubmitStrings.PaymentDisclaimerBulletpointsMyMoney, ElementTextStyle.TextAccentColorRegularSmall, disclaimerBulletpoints, Presentation.Elements.Alignment.left));

            Elements.Add(checkboxViewModel);
            Elements.Add(_buttonSubmit);
            // Unlike the submit button, this button uses the parent's command directly, so it
            // works whether or not the checkbox is ticked.
            Elements.Add(new ElementActionViewModel(needHelpCommand,
                CallToActionStyleType.Tertiary, _commonResources.ButtonNeedHelp));
        }

        /// <summary>
        /// Reports the tap through UserEvent before showing the popup; the alert shows a headline
        /// and a description with one link, and its OK action carries no command.
        /// </summary>
        private Task TaxReliefTitleLinkTapped()
        {
            UserEvent?.Invoke(this, SinglePaymentSubmitEventType.TaxReliefTitleTapped);

            var links = new List<KeyValuePair<string, IAsyncCommand>>()
            {
                new KeyValuePair<string, IAsyncCommand>(
                    _commonResources.TaxReliefToolTipDescriptionLinkText, new NonMvvmCrossAsyncCommand(TaxReliefLinkTapped))
            };

            _simplePopupPresenter.ShowElementBasedAlert(new ElementBasedAlertViewModel
            {
                ElementViewModels = new List<ElementViewModel>()
                {
                    new ElementTextViewModel(_commonResources.TaxReliefToolTipTitle, ElementTextStyle.Headline),
                    new ElementLinksViewModel(
                        links,
                        _commonResources.TaxReliefToolTipDescription,
                        true)
                },
                NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok,
                    null)
            });

            // The popup call is not awaited, so the command completes straight away.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Reports the tap, then opens the allowance page outside the app; the result of opening
        /// the URL is not awaited.
        /// </summary>
        private Task TaxReliefLinkTapped()
        {
            UserEvent?.Invoke(this, SinglePaymentSubmitEventType.TaxReliefInfoLinkTapped);

            _webNavigator.OpenUrlExternally(PensionPaths.LifetimeAllowancePath);
            return Task.CompletedTask;
        }

        /// <summary>
        /// e is the new checked state, so unticking disables the button again; DataSetUpdated
        /// follows so the view reflects the change.
        /// </summary>
        private void CheckboxViewModel_OnCheckBoxStateChange(object sender, bool e)
        {
            _buttonSubmit.Enabled = e;
            DataSetUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// result starts as an UnknownError, so when no session was loaded the API is never called
        /// and the user goes straight to the failure alert.
        /// </summary>
        private async Task SubmitRequest(IAsyncCommand<string> parentViewModelCommand)
        {
            var result = new Result(new UnknownError());
            if (_singlePaymentSession != null)
            {
                // The progress popup is awaited before the request starts and dismissed once the
                // request returns, covering the whole network call.
                await _simplePopupPresenter.ShowProgressAsync(AuthenticationStringResources.PleaseWaitMessage);
                // Only the policy number of the session's pension product is sent; the other
                // session fields shown on the page are not passed here.
                result = await _singlePaymentRequestBehavior.MakeSinglePaymentRequest(_singlePaymentSession.PensionProduct.PolicyNumber);
                await _simplePopupPresenter.DismissProgressAsync();
            }

            // Any error, including the UnknownError from a missing session, gives the same generic
            // failure alert whose OK action does nothing, and the early return keeps the user on
            // this page.
            if (result.Error != null)
            {
                var alert = new AlertViewModel()
                {
                    Message = _submitResources.ApiFailureMessage,
                    Title = _submitResources.ApiFailureTitle,
                    NeutralAction = new Tuple<string, IAsyncCommand>(
                        _commonCtaResources.Ok,
                        new NonMvvmCrossAsyncCommand(() => Task.CompletedTask))
                };
                _simplePopupPresenter.ShowAlert(alert);
                return;
            }

            // Reached only on success; the parent's continue command receives an empty string
            // because no value is needed to move on.
            await parentViewModelCommand.ExecuteAsync(string.Empty);
        }
    }
}
