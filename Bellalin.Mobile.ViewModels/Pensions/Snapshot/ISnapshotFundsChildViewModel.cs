/*
 * Snapshot funds step: a list of expandable fund views, a chart, and an investment approach header
 * pair and subtitle, all filled in by SetUp.
 */
using Bellalin.Mobile.Presentation.Charts;
using Bellalin.Mobile.Presentation.Elements;
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public interface ISnapshotFundsChildViewModel
    {
        IList<ElementExpandableViewModel> FundViewModels { get; }
        ChartViewModel ChartViewModel { get; }
        Tuple<string, string> InvestmentApproachHeader { get; }
        string InvestmentApproachSubTitle { get; }

        void SetUp();
    }
}
