/*
 * Eligibility kinds serialized by Json.NET as strings; EnumMember values replace member names in
 * the JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Customer
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum EligibilityType
    {
        /// <summary>
        /// Unknown has no EnumMember, so it uses its own name.
        /// </summary>
        Unknown,

        [EnumMember(Value = "AplEligibility")]
        AlwaysPayLess,

        [EnumMember(Value = "MarketingContentFlag")]
        Marketing,

        [EnumMember(Value = "MyDrive")]
        MyDrive
    }
}
