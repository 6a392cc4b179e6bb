/*
 * Has no members, so the type itself is the whole signal.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class SubAccountsSyncCompletedEvent
    {
    }
}
