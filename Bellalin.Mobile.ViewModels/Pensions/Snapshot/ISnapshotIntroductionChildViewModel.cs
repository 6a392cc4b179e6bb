/*
 * Snapshot introduction step: a welcome header pair and welcome text, an animation, a statable
 * list and a continue command. SetUp returns a Task, so callers can await it.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public interface ISnapshotIntroductionChildViewModel
    {
        ElementAnimationViewModel ElementAnimationViewModel { get; }
        Tuple<string, string> WelcomeHeader { get; }
        string WelcomeText { get; }
        ElementStatableListViewModel ElementStatableListViewModel { get; }

        IAsyncCommand ContinueCommand { get; }

        Task SetUp();
    }
}
