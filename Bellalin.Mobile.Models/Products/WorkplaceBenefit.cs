/*
 * One workplace benefit with its type, content, detail text, link and UseSso flag. The type is
 * read through a converter that is given WorkplaceBenefitType.Unknown as its argument.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Json;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Models.Products
{
    [ExcludeFromCodeCoverage]
    public class WorkplaceBenefit
    {
        [JsonConverter(typeof(SafeEnumConverter<WorkplaceBenefitType>), WorkplaceBenefitType.Unknown)]
        public WorkplaceBenefitType Type { get; set; }

        public string Content { get; set; }

        public string DetailContent { get; set; }

        public string Url { get; set; }
        
        public bool UseSso { get; set; }        
    }
}
