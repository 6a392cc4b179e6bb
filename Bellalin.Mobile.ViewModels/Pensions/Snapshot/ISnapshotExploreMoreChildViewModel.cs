/*
 * Snapshot explore-more step: an animation and a list of selectable items, with three events for
 * tap destinations. SetUp is asynchronous and returns a Task to await.
 */
using Bellalin.Mobile.Presentation.Elements;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public interface ISnapshotExploreMoreChildViewModel
    {
        ElementAnimationViewModel ElementAnimationViewModel { get; }
        List<ElementSelectableListItemViewModel> ElementSelectableListItemViewModels { get; }       

        event EventHandler InvestmentLossTapped;
        event EventHandler PensionDetailsTapped;
        event EventHandler ReviewDifferentPensionTapped;

        Task SetUp();
    }
}
