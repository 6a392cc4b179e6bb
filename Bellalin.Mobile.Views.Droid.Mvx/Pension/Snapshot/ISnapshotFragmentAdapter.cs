/*
 * Maps a snapshot step type to the MvvmCross fragment used for that step.
 */
using Bellalin.Mobile.ViewModels.Pensions.Snapshot;
using MvvmCross.Platforms.Android.Views.Fragments;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot
{
    public interface ISnapshotFragmentAdapter
    {
        MvxFragment GetFragment(SnapshotStepType snapshotStepType);
    }
}
