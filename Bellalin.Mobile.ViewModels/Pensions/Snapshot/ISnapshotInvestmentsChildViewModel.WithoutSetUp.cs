/*
 * Contract for the investments snapshot page: an animation, a two-part header for the yearly
 * result, a growth flag, and loss disclaimer text.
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
    }
}
