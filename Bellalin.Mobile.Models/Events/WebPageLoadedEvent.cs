/*
 * Has no members, so the type alone is the message.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class WebPageLoadedEvent
    {
    }
}
