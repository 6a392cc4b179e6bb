/*
 * Snapshot investments step: a current-year header pair and an animation, plus HasInvestmentGrown
 * and LossDisclaimerText for views to bind.
 */
using Bellalin.Mobile.Presentation.Elements;
using System;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public interface ISnapshotInvestmentsChildViewModel
    {
        ElementAnimationViewModel ElementAnimationViewModel { get; }
        Tuple<string, string> CurrentYearInvestmentsHeader { get; }

        bool HasInvestmentGrown { get; }
        string LossDisclaimerText { get; }

        void SetUp();
    }
}
