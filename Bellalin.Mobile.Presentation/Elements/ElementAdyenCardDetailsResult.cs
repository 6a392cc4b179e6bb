/*
 * Immutable pair of a validity flag and a result string, set once by the constructor and passed
 * back through the card-details result command.
 */
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public class ElementAdyenCardDetailsResult
    {
        public bool IsValid { get; }
        public string ResultData { get; }

        public ElementAdyenCardDetailsResult(bool isValid, string resultData)
        {
            this.IsValid = isValid;
            this.ResultData = resultData;
        }
    }
}
