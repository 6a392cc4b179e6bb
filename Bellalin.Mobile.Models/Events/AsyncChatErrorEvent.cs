/*
 * Empty marker class; the event's type alone carries the signal.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class AsyncChatErrorEvent
    {
    }
}
