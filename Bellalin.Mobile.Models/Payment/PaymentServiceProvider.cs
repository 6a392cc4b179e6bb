/*
 * Provider enum written to JSON as a name string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Bellalin.Mobile.Models.Payment
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PaymentServiceProvider
    {
        Unknown,
        Adyen
    }
}
