/*
 * Carries no data, so the type itself is the entire message.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class ShowRequiredStartupEvent
    {
    }
}
