/*
 * Has no members, so the type itself is the signal.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class SessionPauseRequestEvent
    {
    }
}
