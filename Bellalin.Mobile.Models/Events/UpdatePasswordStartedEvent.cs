/*
 * Declares no members, so the type alone is the signal.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class UpdatePasswordStartedEvent
    {
    }
}
