/*
 * Holds a title and the terms text of a recommendation.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Recommendations
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class TermsAndConditions
    {
        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Terms { get; set; }
    }
}
