using System.Collections.Generic;
using System.Runtime.Serialization;
using Bellalin.Mobile.Application.Support.Json;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Quote.Models
{
    /// <summary>
    /// A quote journey report as the quote engine sends it: the journey status and each product
    /// as raw JSON.
    /// </summary>
    [DataContract]
    public sealed class QuoteJourneyReportResponse
    {
        [DataMember(Name = "status")]
        public string Status { get; set; }

        [DataMember(Name = "products")]
        public IList<JObject> Products { get; set; }

        /// <summary>
        /// A deep copy, so changes to this report's products leave the copy as it was.
        /// </summary>
        public QuoteJourneyReportResponse Clone()
            => JObject.FromObject(this).ToObject<QuoteJourneyReportResponse>();

        /// <summary>
        /// The JSON patch that turns this report into the newer one; null when they are the same.
        /// </summary>
        public JToken Diff(QuoteJourneyReportResponse newReport)
            => JsonPatcher.Diff(this, newReport);
    }
}
