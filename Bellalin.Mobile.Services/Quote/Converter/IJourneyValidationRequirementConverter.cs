using System.Collections.Generic;
using Bellalin.Mobile.Models.Quotes.Demands.Validation;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Quote.Converter
{
    /// <summary>
    /// Turns the server's validation rules into typed requirement objects.
    /// </summary>
    public interface IJourneyValidationRequirementConverter
    {
        IList<QuoteJourneyValidationRequirement> Convert(IList<JObject> validationRequirementsJson);
    }
}
