/*
 * Immutable holder for a single System.Type value set once by the constructor; null is stored
 * without a check.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class ContentRetrievalSuccessEvent
    {
        public Type ContentModelType { get; }

        public ContentRetrievalSuccessEvent(Type contentModelType)
        {
            ContentModelType = contentModelType;
        }
    }
}
