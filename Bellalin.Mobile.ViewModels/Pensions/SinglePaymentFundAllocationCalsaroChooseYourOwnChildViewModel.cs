/*
 * Prepares a fund allocation screen from the single payment session held in the repository. It
 * rounds each fund's percentage to whole points and writes the session back. It then builds one
 * expandable element per fund through the mapper and exposes header texts plus an edit-funds
 * action. SetUp must run before anything else because it loads the session, and
 * UpdateFundAllocations reloads and rebuilds after the session changes. Expanding one element
 * collapses the others, and action tags from elements are forwarded to listeners through
 * UserEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.ViewModels.Support.ConfirmationDialer;
using Bellalin.Mobile.ViewModels.Support.Products.Cards;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class SinglePaymentFundAllocationCalsaroChooseYourOwnChildViewModel : BaseSinglePaymentFundAllocationChildViewModel, ISinglePaymentFundAllocationCalsaroChooseYourOwnChildViewModel
    {
        /// <summary>
        /// Session snapshot, read in SetUp and again in UpdateFundAllocations; SortAndSanitizeFunds
        /// edits its funds in place and saves it back.
        /// </summary>
        private SinglePaymentSession _sessionModel;
        /// <summary>
        /// Optional tags passed unchanged to the mapper for every fund element; null when SetUp is
        /// called without them.
        /// </summary>
        private FundAllocationElementActionTags _actionTags;
        private IList<ElementExpandableViewModel> _fundAllocations;

        private readonly ICalsaroFundAllocationElementMapper _elementMapper;
        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;
        private readonly ISinglePaymentInAppFundAllocationResources _fundResources;
        private readonly IDeviceInfo _deviceInfo;

        public event EventHandler<SinglePaymentFundAllocationEventArgs> UserEvent;

        public string MainHeadingText => _fundResources.AllocationOfFunds;

        public string MainHeadingDescription => _fundResources.BasedAllocationOfFunds;

        public ElementTextActionViewModel SubHeadingTextActionViewModel { get; private set; }

        public string SubHeadingDescription => _fundResources.MonthlyPaymentAllocationNoInvestmentStrategy;
        public IList<ElementExpandableViewModel> FundAllocations
        {
            get => _fundAllocations;
            private set => SetPropertyIfChanged(ref _fundAllocations, value);
        }

        /// <summary>
        /// The screen is shown as step 2 of 4.
        /// </summary>
        protected override int NoOfSteps => 4;

        protected override int CurrentStep => 2;

        protected override string PhoneNumber => PhoneNumberStrings.CalsaroSinglePaymentGeneralEnquiries;

        public SinglePaymentFundAllocationCalsaroChooseYourOwnChildViewModel(IMainThreadComponent mainThreadComponent, IConfirmationDialer confirmationDialer,
            ISinglePaymentInAppCommonResources commonResources, ICalsaroFundAllocationElementMapper elementMapper, ISynchronousBasicRepository<SinglePaymentSession> sessionRepository,
            ISinglePaymentInAppFundAllocationResources fundResources, IDeviceInfo deviceInfo) : base(mainThreadComponent, confirmationDialer, commonResources)
        {
            _elementMapper = elementMapper;
            _sessionRepository = sessionRepository;
            _fundResources = fundResources;
            _deviceInfo = deviceInfo;
        }

        public void SetUp(
            IAsyncCommand<string> continueCommand,
            IAsyncCommand<string> needHelpCommand,
            IAsyncCommand editCommand,
            FundAllocationElementActionTags actionTags = null)
        {
            _actionTags = actionTags;
            // Loaded before anything else here because SortAndSanitizeFunds and
            // CreateExpandableViewModel both read the session.
            _sessionModel = _sessionRepository.Get<SinglePaymentSession>();
            // Tablets get the text without a phone number; every other idiom gets the format
            // string filled with the general enquiries number.
            var sectionText = (_deviceInfo.DeviceIdiom == DeviceIdiom.Tablet)
                ? SinglePaymentFundAllocationStrings.InvestInDifferentFundInfoCalsaroWithoutNumber
                : string.Format(SinglePaymentFundAllocationStrings.InvestInDifferentFundInfoCalsaroWithNumberFormat,
                    PhoneNumberStrings.CalsaroSinglePaymentGeneralEnquiries);
            base.SetUp(continueCommand, needHelpCommand, sectionText);

            // Runs after base.SetUp has returned, so the Continue enabled state set inside it is
            // what remains when SetUp finishes.
            SortAndSanitizeFunds();

            SetUpSubHeadingTextAction(editCommand);
        }

        /// <summary>
        /// Reloads the session, re-rounds and re-sorts its funds, then rebuilds the element list so
        /// the view shows the new order.
        /// </summary>
        public void UpdateFundAllocations()
        {
            _sessionModel = _sessionRepository.Get<SinglePaymentSession>();
            SortAndSanitizeFunds();
            SetUpFundAllocations();
        }

        protected override void HandleActionTag(SinglePaymentFundAllocationEventType tag)
        {
            // Raised with the null-conditional operator, so a tag with no subscriber is dropped.
            UserEvent?.Invoke(this, new SinglePaymentFundAllocationEventArgs(tag));
        }

        protected override void SetUpFundAllocations()
        {
            // The index overload of Select gives each element its position in the sorted list; a
            // null fund list leaves FundAllocations null rather than empty.
            FundAllocations = _sessionModel.FundAllocations?.Select(CreateExpandableViewModel).ToList();
        }

        private ElementExpandableViewModel CreateExpandableViewModel(Fund fund, int index)
        {
            return _elementMapper.CreateExpandableFundElement(
                fund,
                _sessionModel.PensionProduct.SecurePolicyNumber,
                index,
                ElementExpandable_OnClick,
                _actionTags,
                showAllocation: true,
                caveatContextualStatus: ContextualStatus.Initial);
        }

        private void ElementExpandable_OnClick(string dataContext)
        {
            // Every other visible element, matched by DataContext, is collapsed; the clicked
            // element keeps its own state.
            var elemState = FundAllocations.Where(e => e.IsVisible && e.DataContext != dataContext);
            // The matches are collected into a list first, so SetVisibility changes IsVisible only
            // after the filter that reads it has finished.
            elemState.ToList().ForEach(op => op.SetVisibility(false));
        }

        /// <summary>
        /// This method is use to sort and sanitize fund allocations
        /// </summary>
        private void SortAndSanitizeFunds()
        {
            // A null or empty fund list skips all of this, leaving the session unsaved and the
            // Continue enabled state unchanged.
            if(_sessionModel.FundAllocations.IsNotNullOrEmpty())
            {
                // Largest remainder rounding: funds with the biggest fractional part come first,
                // so they receive the extra whole points.
                var sortedFunds = _sessionModel.FundAllocations.OrderByDescending(x => x.Percentage - Math.Truncate(x.Percentage)).ToList();
                // Points lost to truncation. For example, 33.4, 33.3 and 33.3 truncate to a total
                // of 99, so remainder is 1. The 33.4 fund becomes 34 and the others stay 33,
                // giving 0.34, 0.33 and 0.33 after dividing by 100.
                decimal remainder = 100 - sortedFunds.Sum(x => Math.Truncate(x.Percentage));
                foreach (var fund in sortedFunds)
                {
                    if (fund.FundName.IsNullOrEmpty())
                    {
                        fund.FundName = _fundResources.FundNamePlaceHolder;
                    }

                    // Once remainder is zero or below, each later fund keeps its truncated value;
                    // remainder keeps dropping below zero without further effect.
                    var result = remainder > 0 ? Math.Truncate(fund.Percentage) + 1 : Math.Truncate(fund.Percentage);
                    // Stored as a fraction of one rather than as whole points.
                    fund.AllocatedPercentage = result / 100;
                    remainder--;
                }

                // The second ordering is the primary key, so funds end up ordered by Value
                // descending. Because LINQ ordering is stable, funds with equal Values stay in
                // name order.
                sortedFunds = sortedFunds.OrderBy(a => a.FundName).OrderByDescending(o => o.Value).ToList();
                _sessionModel.FundAllocations = sortedFunds;
                // Persists the placeholder names, rounded allocations and new order, so a later
                // Get sees them.
                _sessionRepository.Update(_sessionModel);
                // Continue is enabled only when SuggestedAllocation values, with nulls counted as
                // 0, add up to exactly 100; the rounded AllocatedPercentage plays no part in this
                // check.
                int totalPercentage = _sessionModel.FundAllocations.Sum(fund => fund.SuggestedAllocation.GetValueOrDefault());
                ContinueViewModel.Enabled = totalPercentage == 100;
            }
        }

        /// <summary>
        /// Heading with the fund allocation title and an edit-funds link bound to editCommand,
        /// styled as Heading4.
        /// </summary>
        private void SetUpSubHeadingTextAction(IAsyncCommand editCommand) => SubHeadingTextActionViewModel =
            new ElementTextActionViewModel(_fundResources.FundAllocation, new Tuple<string, IAsyncCommand>(_fundResources.EditFunds, editCommand),
                ElementTextStyle.Heading4);
    }
}
