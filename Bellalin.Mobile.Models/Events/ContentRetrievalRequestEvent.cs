/*
 * Empty sealed class whose only member is an explicit parameterless constructor.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class ContentRetrievalRequestEvent
    {
        public ContentRetrievalRequestEvent() { }
    }
}
