/*
 * Contract for the funds snapshot page, exposing expandable fund rows, a settable chart, and a
 * two-part header plus subtitle describing the investment approach.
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
        ChartViewModel ChartViewModel { get; set; }

        Tuple<string, string> InvestmentApproachHeader { get; }
        string InvestmentApproachSubTitle { get; }
    }
}
