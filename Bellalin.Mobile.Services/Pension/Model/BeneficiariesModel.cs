/*
 * Carries a beneficiary list from the service's JSON into a response class, and from there into an
 * immutable result paired with a status.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Pension;

namespace Bellalin.Mobile.Services.Pension.Model
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class BeneficiariesResponse
    {
        [DataMember(Name = "beneficiaries")]
        public IList<Beneficiaries> Beneficiaries { get; set; }
    }

    [ExcludeFromCodeCoverage]
    public sealed class BeneficiariesResult
    {
        public PensionResponseStatus Status { get; }

        public IList<Beneficiaries> Beneficiaries { get; }

        /// <summary>
        /// Keeps the list reference as given, so a null list stays null.
        /// </summary>
        public BeneficiariesResult(PensionResponseStatus status, IList<Beneficiaries> beneficiaries)
        {
            Status = status;
            Beneficiaries = beneficiaries;
        }
    }
}
