/*
 * Data contract for one insight: a key, a type, a title and a list of detail entries, all
 * required, so a payload lacking any of them is rejected on deserialization.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.MyDrive
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public class Insight
    {
        [DataMember(IsRequired = true)]
        public string Key { get; set; }

        [DataMember(IsRequired = true)]
        public InsightType Type { get; set; }
        
        [DataMember(IsRequired = true)]
        public string Title { get; set; }

        [DataMember(IsRequired = true)]
        public List<InsightDetail> Details { get; set; }
    }
}
