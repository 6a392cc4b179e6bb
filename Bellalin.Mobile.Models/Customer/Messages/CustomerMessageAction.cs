/*
 * Describes one action attached to a customer message: a required title and action type, plus an
 * optional URI, tag, view model name and navigation data. It also carries three Dex members.
 * ActionType is read through SafeEnumConverter with MessageActionType.Unknown, and DexPayload
 * keeps untyped JSON.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Models.Customer.Messages
{
    [DataContract]
    public class CustomerMessageAction
    {
        [DataMember(Name = "title", IsRequired = true)]
        public string Title { get; set; }

        [DataMember(Name = "uri")]
        public string Uri { get; set; }

        [JsonConverter(typeof(SafeEnumConverter<MessageActionType>), MessageActionType.Unknown)]
        [DataMember(Name = "actionType", IsRequired = true)]
        public MessageActionType ActionType { get; set; }

        [DataMember(Name = "tag")]
        public string Tag { get; set; }

        [DataMember(Name = "viewModelName")]
        public string ViewModelName { get; set; }

        /// <summary>
        /// This string-to-string map stays null when the payload omits it.
        /// </summary>
        [DataMember(Name = "navigationData")]
        public IDictionary<string, string> NavigationData { get; set; }

        [DataMember(Name = "dexSchemaName")]
        public string DexSchemaName { get; set; }

        [DataMember(Name = "dexSchemaVersion")]
        public string DexSchemaVersion { get; set; }

        /// <summary>
        /// Held as a raw JObject; the two Dex string members above sit beside it untyped.
        /// </summary>
        [DataMember(Name = "dexPayload")]
        public JObject DexPayload { get; set; }
    }
}
