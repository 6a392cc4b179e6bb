/*
 * Immutable holder for one LocationErrorCode, assigned by an expression-bodied constructor and
 * exposed read-only.
 */
using Bellalin.Mobile.Models.Location;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class LocationErrorEvent
    {
        public LocationErrorCode LocationErrorCode { get; }
        public LocationErrorEvent(LocationErrorCode locationErrorCode) => LocationErrorCode = locationErrorCode;
    }
}
