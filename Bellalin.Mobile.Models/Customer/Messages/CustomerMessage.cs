/*
 * Describes one customer message as serialized in JSON. It holds an id, a type, a created time, an
 * optional start and end, header and body text, an icon, a priority and the actions it offers.
 * Lower-case data-contract names fix the wire names. Each enum member is read through
 * SafeEnumConverter, with that enum's Unknown member passed to the converter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Json;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Models.Customer.Messages
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class CustomerMessage
    {
        [DataMember(Name = "id", IsRequired = true)]
        public string Id { get; set; }

        /// <summary>
        /// The converter receives MessageType.Unknown as its argument.
        /// </summary>
        [JsonConverter(typeof(SafeEnumConverter<MessageType>), MessageType.Unknown)]
        [DataMember(Name = "type", IsRequired = true)]
        public MessageType Type { get; set; }

        /// <summary>
        /// This member is required in the contract, yet its type is nullable.
        /// </summary>
        [DataMember(Name = "created", IsRequired = true)]
        public DateTime? Created { get; set; }

        /// <summary>
        /// StartsAt and EndsAt are both optional and nullable, so either bound may be absent.
        /// </summary>
        [DataMember(Name = "startsAt")]
        public DateTime? StartsAt { get; set; }

        [DataMember(Name = "endsAt")]
        public DateTime? EndsAt { get; set; }

        [DataMember(Name = "header", IsRequired = true)]
        public string Header { get; set; }

        [DataMember(Name = "body", IsRequired = true)]
        public string Body { get; set; }

        [DataMember(Name = "iconUrl")]
        public string IconUrl { get; set; }

        [JsonConverter(typeof(SafeEnumConverter<MessagePriority>), MessagePriority.Unknown)]
        [DataMember(Name = "priority", IsRequired = true)]
        public MessagePriority Priority { get; set; }

        /// <summary>
        /// This is a plain int, so it stays 0 when the payload omits it.
        /// </summary>
        [DataMember(Name = "priorityTier")]
        public int PriorityTier { get; set; }

        [DataMember(Name = "tag")]
        public string Tag { get; set; }

        /// <summary>
        /// Obsolete single-action form; Actions holds the list form of the same data.
        /// </summary>
        [DataMember(Name = "action")]
        [Obsolete("Legacy V1 property.")]
        public CustomerMessageAction Action { get; set; }

        [DataMember(Name = "actions")]
        public IList<CustomerMessageAction> Actions { get; set; }
    }
}
