/*
 * Data contract that the quotes reply is read into. Every member is nullable, so a field missing
 * from the reply stays null; the messages stay raw JSON until the mapper converts them.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Bellalin.Mobile.Models.NewBusinessQuotes;

namespace Bellalin.Mobile.Services.NewBusinessQuotes.Models
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class NewBusinessQuotesResponse
    {
        [DataMember]
        public IList<MotorNewBusinessQuote>? MotorQuotes { get; set; }
        [DataMember]
        public IList<HomeNewBusinessQuote>? HomeQuotes { get; set; }
        [DataMember]
        public IList<TravelNewBusinessQuote>? TravelQuotes { get; set; }
        [DataMember]
        public PrincipalPolicyHolder? PrincipalPolicyHolder { get; set; }
        [DataMember]
        public JArray? Messages { get; set; }
    }
}
