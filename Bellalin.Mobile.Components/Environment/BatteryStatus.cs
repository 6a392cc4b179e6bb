/*
 * Mutable holder for whether the device is charging and for its remaining charge percentage.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Components.Environment
{
    [ExcludeFromCodeCoverage]
    public sealed class BatteryStatus
    {
        public bool IsCharging { get; set; }
        public int PercentageChargeRemaining { get; set; }
    }
}
