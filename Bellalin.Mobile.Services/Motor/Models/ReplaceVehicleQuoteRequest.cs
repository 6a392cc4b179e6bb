using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Motor.Models
{
    /// <summary>
    /// Contains data required to request a replace vehicle quote.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class ReplaceVehicleQuoteRequest
    {
        /// <summary>
        /// Policy number for which the replace vehicle quote should be generated.
        /// </summary>
        [DataMember(Name = "policyNumber")]
        public string PolicyNumber { get; set; }

        /// <summary>
        /// Vehicle details used to generate a replace vehicle quote.
        /// </summary>
        [DataMember(Name = "updatedVehicle")]
        public UpdatedVehicle UpdatedVehicle { get; set; }

        /// <summary>
        /// Date from which the policy is effective and from when the replace vehicle quote should be generated.
        /// </summary>
        [DataMember(Name = "effectiveStartDate")]
        public string EffectiveStartDate { get; set; }
    }
}
