/*
 * Callbacks a snapshot step raises to its host, each passing the step that was current at the
 * time.
 */
namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public interface ISnapshotChildViewModelListener
    {
        void OnBackTapped(SnapshotStepType currentStep);

        void OnNextTapped(SnapshotStepType currentStep);

        void OnStartTapped(SnapshotStepType currentStep);

        void OnCloseTapped(SnapshotStepType currentStep);
    }
}
