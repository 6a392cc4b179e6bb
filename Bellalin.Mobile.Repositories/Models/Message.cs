/*
 * Stored message row keyed by its string Id. MessageRepositoryDataConverter builds it, and
 * MessagesQueryFactory supplies the predicates used to filter it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Customer.Messages;
using SQLite;

namespace Bellalin.Mobile.Repositories.Models
{
    [ExcludeFromCodeCoverage]
    public class Message
    {
        [PrimaryKey]
        public string Id { get; set; }

        public MessageType Type { get; set; }

        public DateTime StartsAt { get; set; }

        public DateTime EndsAt { get; set; }

        public DateTime Created { get; set; }

        public string Header { get; set; }

        public string Body { get; set; }

        public string IconUrl { get; set; }

        public MessagePriority Priority { get; set; }

        public int PriorityTier { get; set; }

        /// <summary>
        /// The converter never sets these obsolete single-action fields, so the messages it builds
        /// leave them at their defaults and carry their actions in Actions.
        /// </summary>
        [Obsolete("Legacy V1 property.")]
        public string ActionTitle { get; set; }

        [Obsolete("Legacy V1 property.")]
        public string ActionUri { get; set; }

        [Obsolete("Legacy V1 property.")]
        public MessageActionType ActionType { get; set; }

        /// <summary>
        /// Not stored in the message row. Each MessageAction carries a MessageId that links it back
        /// to its message.
        /// </summary>
        [Ignore]
        public IList<MessageAction> Actions { get; set; }

        /// <summary>
        /// The converter does not set this, so converted messages start as unread (false) and can
        /// match GetUnreadMessages.
        /// </summary>
        public bool IsRead { get; set; }

        public string Tag { get; set; }

        public MessageRetrievalSourceType RetrievalSourceType { get; set; }
    }
}
