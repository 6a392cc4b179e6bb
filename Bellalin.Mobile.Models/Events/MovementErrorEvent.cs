/*
 * Immutable holder for one LocationErrorCode, set by an expression-bodied constructor and exposed
 * as ErrorCode.
 */
using Bellalin.Mobile.Models.Location;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class MovementErrorEvent
    {
        public LocationErrorCode ErrorCode { get; }
        public MovementErrorEvent(LocationErrorCode errorCode) => ErrorCode = errorCode;
    }
}
