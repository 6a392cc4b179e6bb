/*
 * Describes one details page of a recommendation: an id, title, type, page tag and an ordered list
 * of items.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Recommendations
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class Detail
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public DetailType Type { get; set; }

        [DataMember]
        public IList<DetailItem> Items { get; set; }

        [DataMember]
        public string PageTag { get; set; }
    }
}
