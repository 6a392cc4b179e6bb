/*
 * Snapshot contributions step: an animation plus a current-year contributions header held as a
 * pair of strings, filled by SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;
using System;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public interface ISnapshotContributionsChildViewModel
    {
        ElementAnimationViewModel ElementAnimationViewModel { get; }
        Tuple<string, string> CurrentYearContributionsHeader { get; }

        void SetUp();
    }
}
