/*
 * Immutable pairing of a list of CustomerMessage items with a MessageRetrievalSourceType value,
 * both set once by the constructor.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Customer.Messages;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class CustomerMessagesReceivedEvent
    {
        /// <summary>
        /// The list reference is stored as passed, so it stays mutable and changes made by its
        /// owner are visible here.
        /// </summary>
        public IList<CustomerMessage> CustomerMessages { get; }
        public MessageRetrievalSourceType RetrievalSourceType { get; }

        public CustomerMessagesReceivedEvent(IList<CustomerMessage> customerMessages, MessageRetrievalSourceType retrievalSourceType)
        {
            CustomerMessages = customerMessages;
            RetrievalSourceType = retrievalSourceType;
        }
    }

}
