/*
 * Immutable wrapper for the list of customer messages; Messages is null when the response mapper
 * found no "Messages" property in the reply.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Customer.Messages;

namespace Bellalin.Mobile.Services.Messages.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class CustomerMessagesResult
    {
        public IList<CustomerMessage> Messages { get; }

        public CustomerMessagesResult(IList<CustomerMessage> messages)
        {
            Messages = messages;
        }
    }
}
