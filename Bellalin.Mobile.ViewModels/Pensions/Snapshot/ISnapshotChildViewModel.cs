/*
 * Common contract for a snapshot step: its step type, its step counter and whether back and next
 * are shown, with commands for next, back and close and a settable Listener.
 */
using Bellalin.Mobile.Presentation.Elements;
using System.Windows.Input;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public interface ISnapshotChildViewModel
    {
        string SecurePolicyNumber { get; set; }
        ElementStepCounterViewModel StepCounterViewModel { get; }
        SnapshotStepType SnapshotStepType { get; }
        bool ShowStepCounter { get; }
        bool ShowBack { get; }
        bool ShowNext { get; }
        ICommand NextAction { get; }
        ICommand BackAction { get; }
        ICommand CloseAction { get; }
        ISnapshotChildViewModelListener Listener { get; set; }

        /// <summary>
        /// Both arguments default to null, so calling SetUp() with no arguments is valid.
        /// </summary>
        void SetUp(string securePolicyNumber = null, string workplaceArrangementCode = null);
    }
}
