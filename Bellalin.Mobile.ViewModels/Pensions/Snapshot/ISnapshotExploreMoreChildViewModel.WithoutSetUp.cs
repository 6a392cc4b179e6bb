/*
 * Contract for the explore-more snapshot page: an animation, a list of selectable items, and three
 * events that the implementation raises when the matching item is tapped.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public interface ISnapshotExploreMoreChildViewModel
    {
        ElementAnimationViewModel ElementAnimationViewModel { get; }

        List<ElementSelectableListItemViewModel> ElementSelectableListItemViewModels { get; }

        event EventHandler InvestmentLossTapped;
        event EventHandler PensionDetailsTapped;
        event EventHandler ReviewDifferentPensionTapped;
    }
}
