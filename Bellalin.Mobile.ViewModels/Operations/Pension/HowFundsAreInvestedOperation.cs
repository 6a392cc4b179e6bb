/*
 * Turns a pension policy's fund list into a pie chart and a set of element sections that describe
 * how the money is invested. InitializePensionValues must run first. It loads the customer and the
 * funds, rounds each fund's share to whole percents that total 100, and stores the policy,
 * product, text and sorted funds. CreateElementSections later reads those stored values to build a
 * header section, one expandable row per fund and, for qualifying policies, a footer with a link
 * action. Tapping a row reports an analytics tag and closes the other open rows, so the rows
 * behave as an accordion.
 */
using Bellalin.Mobile.Application.Support;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Charts;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services.Pension.Model;
using Bellalin.Mobile.ViewModels.Pensions;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class HowFundsAreInvestedOperation : BaseViewModelOperation, IHowFundsAreInvestedOperation
    {
        /// <summary>
        /// This is the target total for the rounded shares. It is also the divisor that turns a
        /// whole percent into a fraction, so 34 becomes 0.34.
        /// </summary>
        private const int TotalPercentage = 100;

        private Product _pensionProduct;
        /// <summary>
        /// Set by CreateElementSections and read later by row taps and the footer command, so those
        /// handlers depend on that call having happened first.
        /// </summary>
        private HowFundsAreInvestedOperationModel _operationModel;

        /// <summary>
        /// Stays null until funds load successfully, which leaves the header section empty.
        /// </summary>
        private string _fundsInfoText;
        /// <summary>
        /// After a successful load this is ordered by Value descending. Chart colours and row
        /// indexes both follow this order.
        /// </summary>
        private IList<Fund> _fundsResults = new List<Fund>();
        /// <summary>
        /// Holds every expandable row built by CreateExpandableViewModel, so that a tap can close
        /// the others.
        /// </summary>
        private readonly IList<ElementExpandableViewModel> _elementExpandableViewModels = new List<ElementExpandableViewModel>();

        private string _policyNumber;
        private string _secureExternalPolicyNumber;
        private bool _changeYourInvestmentsFeatureEnabled;

        private readonly IPensionDetailsDataBehavior _pensionDetailsDataBehavior;
        private readonly IBasicRepository<Models.Customer.Customer> _customerRepository;
        private readonly ICalsaroFundAllocationElementMapper _fundAllocationElementMapper;
        private readonly IFundAllocationResources _resources;
        private readonly IAnalyticsTracker _analyticsTracker;

        public HowFundsAreInvestedOperation(
            IPensionDetailsDataBehavior pensionDetailsDataBehavior,
            IBasicRepository<Models.Customer.Customer> customerRepository,
            ICalsaroFundAllocationElementMapper fundAllocationElementMapper,
            IFundAllocationResources resources,
            IAnalyticsTracker analyticsTracker)
        {
            _pensionDetailsDataBehavior = pensionDetailsDataBehavior;
            _customerRepository = customerRepository;
            _fundAllocationElementMapper = fundAllocationElementMapper;
            _resources = resources;
            _analyticsTracker = analyticsTracker;
        }

        /// <summary>
        /// Policy, product, secure number and flag are stored before the load. The method returns
        /// null when the load reports an error, no data, a non-success status or a null fund list.
        /// </summary>
        public async Task<ChartViewModel> InitializePensionValues(string policyNumber,
            bool changeYourInvestmentsFeatureEnabled = true)
        {
            var customer = await _customerRepository.Get<Models.Customer.Customer>();
            _pensionProduct = customer.GetProduct(policyNumber);
            _policyNumber = policyNumber;
            _secureExternalPolicyNumber = customer.GetSecureExternalPolicyNumber(_policyNumber);
            _changeYourInvestmentsFeatureEnabled = changeYourInvestmentsFeatureEnabled;

            ChartViewModel ui = null;

            var result  = await _pensionDetailsDataBehavior.LoadFunds(policyNumber);
            if (result.Error == null && result.ResultData != null && result.ResultData.Status == PensionResponseStatus.Success)
            {
                var funds = result.ResultData.Funds;
                if (funds != null)
                {
                    // A single fund gets the fixed singular text. Any other count, including zero,
                    // is formatted into the plural text.
                    _fundsInfoText = funds.Count == 1
                        ? _resources.SubHeaderSingleFund
                        : string.Format(_resources.SubHeaderMultipleFundsFormat, funds.Count);

                    // Sorting by the fractional part puts the funds that lost most to truncation
                    // first in line for the spare points.
                    _fundsResults = result.ResultData.Funds
                        .OrderByDescending(x => x.Percentage - Math.Truncate(x.Percentage))
                        .ToList();

                    // This is largest-remainder rounding: spare whole points go out one per fund,
                    // in fraction order, until none are left. For 33.4, 33.3 and 33.3 the
                    // truncated sum is 99, so the remainder is 1. The 33.4 fund gets 34 and the
                    // others keep 33, giving 0.34, 0.33 and 0.33. If the truncated sum is already
                    // 100 or more, the remainder is not positive and every fund keeps its
                    // truncated value.
                    var remainder = TotalPercentage - _fundsResults.Sum(x => Math.Truncate(x.Percentage));
                    foreach (var element in _fundsResults)
                    {
                        var roundedPosition = remainder > 0 ? Math.Truncate(element.Percentage) + 1 : Math.Truncate(element.Percentage);
                        // Writes into the Fund objects taken from the load result; the chart reads
                        // this value later.
                        element.AllocatedPercentage = roundedPosition / TotalPercentage;
                        remainder--;
                    }

                    // The second sort sets the primary key, Value descending. Because LINQ
                    // ordering is stable, funds with an equal Value keep the alphabetical order
                    // from the first sort.
                    _fundsResults = _fundsResults
                        .OrderBy(a => a.FundName)
                        .OrderByDescending(o => o.Value)
                        .ToList();

                    ui = InitializeChartModel();
                }
            }

            return ui;
        }

        /// <summary>
        /// Reads the policy, product, flag and funds stored by InitializePensionValues, so that
        /// method must be called first. A null model is replaced by an empty one.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(HowFundsAreInvestedOperationModel operationModel)
        {
            _operationModel = operationModel ?? new HowFundsAreInvestedOperationModel();

            var elementSections = new List<ElementSectionViewModel>
            {
                CreateHowFundsAreInvestedHeaderSection(),
                CreateHowFundsAreInvestedExpandableDetailSection()
            };

            // The footer appears only when the feature flag passed earlier is on, the policy is a
            // MyMoney pension and the customer has a secure external policy number.
            if (_changeYourInvestmentsFeatureEnabled && IsMyMoneyJourney() && _secureExternalPolicyNumber.IsNotNullOrEmpty())
            {
                var lastElementSection = elementSections.LastOrDefault();
                if (lastElementSection == null) return elementSections;
                // Appends the footer to the first collection of the last section, which holds the
                // fund rows, so the footer sits below them.
                lastElementSection.ElementCollections[0].Elements
                    .TryAddRange(CreateFundsAreInvestedFooterElements());
            }

            return elementSections;
        }

        private ElementSectionViewModel CreateHowFundsAreInvestedHeaderSection()
        {
            return new ElementSectionViewModel
            {
                SectionKey = 0,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        // The list stays empty until a successful load has set the info text, so
                        // no header shows after a failed load.
                        Elements = !_fundsInfoText.IsNotNullOrEmpty()
                            ? new List<ElementViewModel>()
                            : new List<ElementViewModel>
                            {
                                new ElementTextViewModel(
                                    text: _resources.Header,
                                    style: ElementTextStyle.HighlightPositive,
                                    elementMargins: new ElementMargins(
                                        ElementMargin.Small,
                                        ElementMargin.None,
                                        ElementMargin.Small,
                                        ElementMargin.None)),
                                new ElementTextViewModel(
                                    text: _fundsInfoText,
                                    style: ElementTextStyle.Body,
                                    elementMargins: new ElementMargins(
                                        ElementMargin.Small,
                                        ElementMargin.Medium,
                                        ElementMargin.Small,
                                        ElementMargin.Small))
                            }
                    }
                }
            };
        }


        private ElementSectionViewModel CreateHowFundsAreInvestedExpandableDetailSection()
        {
            return new ElementSectionViewModel
            {
                SectionKey = 1,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        // The indexed Select overload passes each fund's position, which
                        // CreateExpandableViewModel uses to pick margins.
                        Elements =
                             _fundsResults.Select(CreateExpandableViewModel)
                                        .Cast<ElementViewModel>()
                                        .ToList()
                    }
                }
            };
        }

        private ElementExpandableViewModel CreateExpandableViewModel(Fund fundResult, int index)
        {
            // The first row gets no top gap. The last row with a non-blank name gets an
            // extra-large bottom gap. For three named funds, index 2 gets XLarge and indexes 0 and
            // 1 get XSmall.
            var topMargin = index == 0
                ? ElementMargin.None
                : ElementMargin.XSmall;
            
            var bottomMargin = _fundsResults.ToList().FindLastIndex(x => x.FundName.IsNotNullOrWhitespace()) == index
                ? ElementMargin.XLarge
                : ElementMargin.XSmall;
            // Needs the product set by InitializePensionValues and the model set by
            // CreateElementSections. The row's tap is wired to ElementExpandableViewModelClicked.
            var viewModel = _fundAllocationElementMapper.CreateExpandableFundElement(fundResult, _pensionProduct.SecurePolicyNumber, index, ElementExpandableViewModelClicked, _operationModel.FundActionTags, showAllocation: false);
            viewModel.ElementMargins = new ElementMargins(ElementMargin.Small, topMargin, ElementMargin.Small, bottomMargin);
            _elementExpandableViewModels.Add(viewModel);
            return viewModel;
        }

        /// <summary>
        /// Receives the tapped row's DataContext. Every visible row with a different DataContext is
        /// hidden, so other open rows close when one is tapped.
        /// </summary>
        private void ElementExpandableViewModelClicked(string dataContext)
        {
            if (_operationModel.FundNameAccordionTappedActionTag.IsNotNullOrEmpty())
            {
                _analyticsTracker.ReportUserAction(_operationModel.FundNameAccordionTappedActionTag);
            }

            var elementExpandableViewModels =
                _elementExpandableViewModels.Where(e => e.IsVisible && e.DataContext != dataContext);

            foreach (var element in elementExpandableViewModels)
            {
                element.SetVisibility(false);
            }
        }

        /// <summary>
        /// Builds one slice per fund in the sorted order, using the rounded fraction as its value
        /// and a colour chosen by position. The first and largest fund therefore always takes the
        /// first palette colour.
        /// </summary>
        private ChartViewModel InitializeChartModel()
        {
            var chartModel = new ChartViewModel
            {
                ChartData = new List<ChartDataItem>(),
                BorderColor = _resources.PensionDetailsChartBorderColor,
                BorderWidth = _resources.PensionDetailsChartBorderWidth,
                IsAnimated = true,
                ShouldIncludeLegend = false,
                ShouldAnnotateValues = true,
                TooltipEnabled = false
            };

            for (var index = 0; index < _fundsResults.Count; index++)
            {
                var fund = _fundsResults[index];
                chartModel.ChartData.Add(new ChartDataItem(fund.FundName, fund.AllocatedPercentage, _resources.GetItemColor(index)));
            }

            return chartModel;
        }

        /// <summary>
        /// Builds a title, a message and a call to action whose command opens the URL through the
        /// operation model.
        /// </summary>
        private List<ElementViewModel> CreateFundsAreInvestedFooterElements()
        {
            return new List<ElementViewModel>
            {
                new ElementTextViewModel(
                    text: _resources.FooterTitle,
                    style: ElementTextStyle.HighlightPositive,
                    elementMargins: new ElementMargins(
                        ElementMargin.Small,
                        ElementMargin.None,
                        ElementMargin.Small,
                        ElementMargin.Medium)),
                new ElementTextViewModel(
                    text: _resources.FooterMessage,
                    style: ElementTextStyle.Body,
                    elementMargins: new ElementMargins(
                        ElementMargin.Small,
                        ElementMargin.None,
                        ElementMargin.Small,
                        ElementMargin.Large)),
                new ElementActionViewModel(
                    new NonMvvmCrossAsyncCommand<string>(ChangeYourInvestmentsCommand),
                    CallToActionStyleType.OpenInNewWindow,
                    _resources.FooterCtaText,
                    textStyle: ElementTextStyle.HighlightPositive,
                    elementMargins: new ElementMargins(
                        ElementMargin.Small,
                        ElementMargin.None,
                        ElementMargin.Small,
                        ElementMargin.XLarge))
            };
        }

        /// <summary>
        /// Reads the customer again and blocks until it arrives, because this method and its caller
        /// are synchronous. It returns true only when the policy's product is a PensionProduct
        /// whose provider matches MyMoney.
        /// </summary>
        private bool IsMyMoneyJourney()
        {
            var customer = _customerRepository.Get<Models.Customer.Customer>().GetAwaiter().GetResult();
            return customer.GetProduct(_policyNumber) is PensionProduct myMoneyProduct 
                   && myMoneyProduct.IsPensionWithProvider("MyMoney");
        }

        /// <summary>
        /// Ignores the command argument and delegates to the callback supplied in the operation
        /// model.
        /// </summary>
        private async Task ChangeYourInvestmentsCommand(string arg)
        {
            await _operationModel.OpenUrlAction();
        }
    }
}
