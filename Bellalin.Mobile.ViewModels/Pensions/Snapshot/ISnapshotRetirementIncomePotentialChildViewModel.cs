/*
 * Snapshot income potential step: an animation, a projection table and a command to open how the
 * figures are worked out, with a PopupShown event for the host to subscribe to.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;
using System;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public interface ISnapshotRetirementIncomePotentialChildViewModel
    {
        ElementAnimationViewModel ElementAnimationViewModel { get; }
        IAsyncCommand HowWeWorkThisOutCommand { get; }
        ElementProjectionTableViewModel ElementProjectionTableViewModel { get; }

        event EventHandler PopupShown;

        void SetUp();
    }
}
