/*
 * Mutable holder for one Location, null until assigned; it has no constructor.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class PassiveGpsLocatorLeftRegionEvent
    {
        public Location.Location Location { get; set; }
    }
}
