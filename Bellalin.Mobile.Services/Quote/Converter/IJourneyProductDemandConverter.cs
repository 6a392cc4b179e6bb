using System.Collections.Generic;
using Bellalin.Mobile.Models.Quotes.Demands;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Quote.Converter
{
    /// <summary>
    /// Turns a product's demands, as the quote engine sends them, into typed demands.
    /// </summary>
    public interface IJourneyProductDemandConverter
    {
        IList<QuoteJourneyProductDemand> Convert(IList<JObject> productDemandsJson);
    }
}
