/*
 * Describes the valuation nested in a sub account: a nullable amount, its currency, a timestamp
 * kept as a string and the fund holding type.
 */
namespace Bellalin.Mobile.Services.PlatformAccount.Model
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class Valuation
    {
        [DataMember(Name = "value")]
        public decimal? Value { get; set; }

        [DataMember(Name = "dateTime")]
        public string DateTime { get; set; }

        [DataMember(Name = "currency")]
        public string Currency { get; set; }

        [DataMember(Name = "fundHoldingType")]
        public string FundHoldingType { get; set; }
    }
}
