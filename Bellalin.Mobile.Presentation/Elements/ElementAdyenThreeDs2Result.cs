/*
 * Immutable outcome of a 3DS2 challenge, made of a failure flag and a result string fixed by the
 * constructor; true means failure, the reverse of IsValid on the card-details result.
 */
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public class ElementAdyenThreeDs2Result
    {
        public bool IsFailure { get; }
        public string ResultData { get; }

        public ElementAdyenThreeDs2Result(bool isFailure, string resultData)
        {
            this.IsFailure = isFailure;
            this.ResultData = resultData;
        }
    }
}
