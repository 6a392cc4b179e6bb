/*
 * Carries the breakdown of money paid into a pension as decimal amounts read from the service, and
 * a result that wraps one domain PensionComponent with a status.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using PensionComponent = Bellalin.Mobile.Models.Pension.PensionComponent;

namespace Bellalin.Mobile.Services.Pension.Model
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class PensionComponentsResponse
    {
        /// <summary>
        /// Each amount maps to a camelCase JSON name, and an amount missing from the JSON stays at
        /// the decimal default of 0.
        /// </summary>
        [DataMember(Name = "employerPaidIn")]
        public decimal EmployerPaidIn { get; set; }

        [DataMember(Name = "netPaidIn")]
        public decimal NetPaidIn { get; set; }

        [DataMember(Name = "other")]
        public decimal Other { get; set; }

        [DataMember(Name = "taxRelief")]
        public decimal TaxRelief { get; set; }

        [DataMember(Name = "grossAvcPaidIn")]
        public decimal GrossAvcPaidIn { get; set; }
    }

    [ExcludeFromCodeCoverage]
    public sealed class PensionComponentsResult
    {
        public PensionResponseStatus Status { get; }

        public PensionComponent PensionComponent { get; }

        public PensionComponentsResult(PensionResponseStatus status, PensionComponent pensionComponent)
        {
            Status = status;
            PensionComponent = pensionComponent;
        }
    }
}
