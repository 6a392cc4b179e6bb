using Bellalin.Mobile.Models.Quotes;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Quote.Converter
{
    /// <summary>
    /// Turns a product's quote result, as the quote engine sends it, into a quote journey result.
    /// </summary>
    public interface IJourneyQuoteResultConverter
    {
        QuoteJourneyResult Convert(JObject quoteResultJson);
    }
}
