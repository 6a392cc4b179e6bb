/*
 * Data contract for a single titled piece of insight text; both the title and the content are
 * required members.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.MyDrive
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public class InsightDetail
    {
        [DataMember(IsRequired = true)]
        public string Title { get; set; }
        
        [DataMember(IsRequired = true)]
        public string Content { get; set; }
    }
}
