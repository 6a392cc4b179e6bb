/*
 * Holds one entry on a details page: title, description, item type and the actions a user can take
 * on it.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Recommendations
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class DetailItem
    {
        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DetailItemType Type { get; set; }

        [DataMember]
        public IList<UserAction> Actions { get; set; }
    }
}
