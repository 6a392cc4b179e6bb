/*
 * Sealed class with no data; its empty constructor only allows plain construction.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class CustomerMessagesRetrievalSuccessEvent
    {
        public CustomerMessagesRetrievalSuccessEvent()
        {
        }
    }
}
