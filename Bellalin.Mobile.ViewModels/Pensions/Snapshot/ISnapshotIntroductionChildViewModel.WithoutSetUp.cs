/*
 * Contract for the introduction snapshot page: an animation, a two-part welcome header and text, a
 * list of selectable states, and an asynchronous continue command.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;
using System;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public interface ISnapshotIntroductionChildViewModel
    {
        ElementAnimationViewModel ElementAnimationViewModel { get; }

        Tuple<string, string> WelcomeHeader { get; }

        string WelcomeText { get; }

        ElementStatableListViewModel ElementStatableListViewModel { get; }

        IAsyncCommand ContinueCommand { get; }
    }
}
