/*
 * Maps each snapshot step to a pair of colour resource ids, frame colour first and background
 * colour second, which SnapshotChildView.SetColors looks up on each MvxFragment attach. The steps
 * share three schemes, and a step with no entry gets no recolouring.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.ViewModels.Pensions.Snapshot;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot
{
    public static class SnapshotColorSchemes
    {
        private static readonly Tuple<int, int> ColorSchemePurple = new Tuple<int, int>(Resource.Color.PlumDark, Resource.Color.PlumMain);
        private static readonly Tuple<int, int> ColorSchemeBlue = new Tuple<int, int>(Resource.Color.Tertiary900, Resource.Color.BrandTertiary);
        private static readonly Tuple<int, int> ColorSchemeTeal = new Tuple<int, int>(Resource.Color.TealDark, Resource.Color.TealMain);
        
        /// <summary>
        /// A step that should be coloured needs an entry here; neighbouring steps that share a
        /// scheme still run the full animation, from a colour to itself.
        /// </summary>
        public static readonly IDictionary<SnapshotStepType, Tuple<int,int>> ColorLookup = new Dictionary<SnapshotStepType, Tuple<int, int>>()
        {
            {SnapshotStepType.Introduction, ColorSchemePurple},
            {SnapshotStepType.Bulk, ColorSchemeBlue},
            {SnapshotStepType.Choice, ColorSchemeTeal},
            {SnapshotStepType.Collect, ColorSchemeBlue},
            {SnapshotStepType.Incorporate, ColorSchemePurple},
            {SnapshotStepType.Illuminate, ColorSchemeBlue},
            {SnapshotStepType.Calculate, ColorSchemePurple},
            {SnapshotStepType.Evaluate, ColorSchemeBlue},
            {SnapshotStepType.Absorb, ColorSchemeTeal},
            {SnapshotStepType.Spotlight, ColorSchemeBlue}
        };
    }
}
