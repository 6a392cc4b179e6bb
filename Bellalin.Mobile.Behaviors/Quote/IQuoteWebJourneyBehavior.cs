using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Quote
{
    /// <summary>
    /// Interface for generating web journey links that take the user into an online
    /// Quote product e.g. Pet or Health
    /// </summary>
    public interface IQuoteWebJourneyBehavior
    {
        /// <summary>
        /// The campaign code is optional and defaults to null.
        /// </summary>
        Task<Uri> GenerateSavedQuoteJourneyUri(string path, string quoteReference, string campaignCode = null);
        Task<Uri> GeneratePrepopulatedQuoteJourneyUri(string path, string sourceCode);
        Task<Uri> GenerateQuoteJourneyWithPayloadUri(string uri, string schemaVersion, string schemaName, string payload);
    }
}
