/*
 * Tags a recommendation with a product type and a recommendation type.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Recommendations
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class Context
    {
        [DataMember]
        public string ProductType { get; set; }

        [DataMember]
        public string RecommendationType { get; set; }
    }
}
