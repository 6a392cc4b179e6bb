/*
 * Prepares the funds page of the pension snapshot from the report for the policy in the stored
 * SnapshotSession. SetUp reads the session and report synchronously, then rounds each fund's
 * percentage to a whole number so that the set sums to 100. The rounded values feed both a chart
 * and a list of expandable fund rows. Chart slices and rows take their colour from the fund's
 * position in the report, so the two views match. Finally it builds the investment approach
 * subtitle and header, choosing the wording by whether the portfolio has an investment name and
 * how many funds it holds.
 */
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Presentation.Charts;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public class SnapshotFundsChildViewModel : BaseChildViewModel, ISnapshotFundsChildViewModel
    {
        /// <summary>
        /// Percentages are whole numbers on a 0 to 100 scale; dividing by this value turns them
        /// into fractions for the chart.
        /// </summary>
        private const int TotalPercentage = 100;

        public IList<ElementExpandableViewModel> FundViewModels { get; private set; }

        private ChartViewModel _chartData;
        public ChartViewModel ChartViewModel
        {
            get => _chartData;
            set => SetPropertyIfChanged(ref _chartData, value);
        }

        private Tuple<string, string> _investmentApproachHeader;
        public Tuple<string, string> InvestmentApproachHeader
        {
            get => _investmentApproachHeader;
            private set => SetPropertyIfChanged(ref _investmentApproachHeader, value);
        }

        private string _investmentApproachSubTitle;
        public string InvestmentApproachSubTitle
        {
            get => _investmentApproachSubTitle;
            private set => SetPropertyIfChanged(ref _investmentApproachSubTitle, value);
        }

        private readonly IPensionSnapshotBehavior _pensionSnapshotBehavior;
        private readonly IBasicRepository<SnapshotSession> _snapshotSessionRepository;
        private readonly IFundAllocationResources _resources;

        public SnapshotFundsChildViewModel(
            IPensionSnapshotBehavior pensionSnapshotBehavior, 
            IBasicRepository<SnapshotSession> snapshotSessionRepository,
            IFundAllocationResources resources)
        {
            _pensionSnapshotBehavior = pensionSnapshotBehavior;
            _snapshotSessionRepository = snapshotSessionRepository;
            _resources = resources;
        }

        public void SetUp()
        {
            var session = _snapshotSessionRepository.Get<SnapshotSession>().GetAwaiter().GetResult();

            var testSnapshot = _pensionSnapshotBehavior
                .GetSnapshotReport(session.SecurePolicyNumber, true).GetAwaiter().GetResult();

            var portfolio = testSnapshot.ResultData.Report.Report.Fund;

            // This must run before the chart and rows are built, because both read
            // RebalancedFundHoldingPercentage, which this method sets.
            RebalanceFundPercentages(portfolio);

            // Each slice value is the rounded percentage over 100, e.g. 34 becomes 0.34. IndexOf
            // gives the fund's position in Funds, which matches the index the rows use below.
            var fundChartData = portfolio.Funds
                .Select(f =>
                    new ChartDataItem(
                        f.FundName,
                        f.RebalancedFundHoldingPercentage / TotalPercentage,
                        _resources.GetItemColor(portfolio.Funds.IndexOf(f))))
                .ToList();

            // With exactly one fund the border width is zero; otherwise the width from the
            // resources is used.
            ChartViewModel = new ChartViewModel
            {
                ChartData = fundChartData,
                IsAnimated = true,
                ShouldIncludeLegend = false,
                ShouldAnnotateValues = false,
                BorderColor = _resources.SnapshotChartBorderColor,
                BorderWidth = fundChartData.Count == 1 ? 0 : _resources.SnapshotChartBorderWidth
            };

            FundViewModels = portfolio.Funds.Select((f, index) =>
            {
                var fundPercentage = string.Format(SnapshotStrings.PercentageFormat, f.RebalancedFundHoldingPercentage);
                // Only the first row gets the tiny margin in the second slot and later rows get
                // small, e.g. three funds give tiny, small, small.
                var itemMargin = index == 0 ? ElementMargin.Tiny : ElementMargin.Small;
                var margins = new ElementMargins(ElementMargin.Normal, itemMargin, ElementMargin.Normal, ElementMargin.None);

                // Blank or whitespace fund names fall back to the placeholder text.
                return new ElementExpandableViewModel(
                    f.FundName.IsNotNullOrWhitespace() ? f.FundName : PensionStrings.FundNamePlaceHolder,
                    fundPercentage,
                    null,
                    _resources.GetItemColor(index),
                    null,
                    false,
                    false,
                    null,
                    margins);
            }).ToList();

            // noOfFundsText is appended to investmentText, so in the unnamed header the second
            // item is the tail of the first.
            var noOfFundsText = $"{portfolio.TotalNumberOfFunds}{SnapshotStrings.InvestmentApproachFundText}";
            var investmentText = SnapshotStrings.InvestmentApproachText + noOfFundsText;
            // With an investment name, a count above one picks the plural format and one or fewer
            // picks the singular; without a name the generic view-funds text is used.
            InvestmentApproachSubTitle = portfolio.InvestmentName.IsNotNullOrWhitespace()
                ? portfolio.TotalNumberOfFunds > 1
                    ? string.Format(
                        SnapshotStrings.SnapshotInvestedViewFundPluralFormat,
                        portfolio.TotalNumberOfFunds)
                    : string.Format(SnapshotStrings.SnapshotInvestedViewFundFormat, portfolio.TotalNumberOfFunds)
                : SnapshotStrings.ViewFunds;

            var investedFundTitle =
                $"{SnapshotStrings.SnapshotInvestmentFundTitle}{Environment.NewLine}{portfolio.InvestmentName}";
            // When a name is present, the second item is the investment name, which also ends the
            // first item after a line break.
            InvestmentApproachHeader = portfolio.InvestmentName.IsNotNullOrWhitespace()
                ? new Tuple<string, string>(investedFundTitle, portfolio.InvestmentName)
                : new Tuple<string, string>(investmentText, noOfFundsText);
        }

        /// <summary>
        /// Largest-remainder rounding: every fund is truncated, then the shortfall to 100 is handed
        /// out one point at a time to the funds with the biggest fractional parts. E.g. 33.4, 33.3
        /// and 33.3 truncate to 33 each, leaving 1, so 33.4 becomes 34 and the others stay 33, for
        /// a total of 100.
        /// </summary>
        private void RebalanceFundPercentages(SnapshotFunds snapshotFund)
        {
            // The descending order by fraction decides which funds get the extra points; ties keep
            // their original order because LINQ ordering is stable.
            var fundsOrderedByFraction = snapshotFund
                .Funds
                .OrderByDescending(x => x.FundHoldingPercentage - Math.Truncate(x.FundHoldingPercentage))
                .ToList();

            // If the truncated values already reach or pass 100, remainder is zero or negative and
            // every fund keeps its truncated value. If the input sums well short of 100, each fund
            // still gains at most one point.
            var remainder = TotalPercentage - fundsOrderedByFraction.Sum(x => Math.Truncate(x.FundHoldingPercentage));

            foreach (var fund in fundsOrderedByFraction)
            {
                var rebalanced = remainder > 0 ? Math.Truncate(fund.FundHoldingPercentage) + 1 : Math.Truncate(fund.FundHoldingPercentage);
                remainder--;
                // The fund objects are updated in place, so the rounded values are visible through
                // portfolio.Funds in SetUp.
                fund.RebalancedFundHoldingPercentage = rebalanced;
            }
        }
    }
}
