/*
 * Holds one discount's title and text lines. Amount is a string, so it is shown as given rather
 * than computed.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Recommendations
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class Discount
    {
        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Amount { get; set; }

        [DataMember]
        public IList<string> Descriptions { get; set; }
    }
}
