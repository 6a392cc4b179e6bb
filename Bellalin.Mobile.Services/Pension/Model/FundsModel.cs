/*
 * Describes a policy's funds and investment settings, first as the shape read from the service and
 * then as an immutable result with a status.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Pension;

namespace Bellalin.Mobile.Services.Pension.Model
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class FundsResponse
    {
        [DataMember(Name = "funds")]
        public IList<Fund> Funds { get; set; }

        /// <summary>
        /// No Name is given, so the member name InvestmentApproach is used as it stands.
        /// </summary>
        [DataMember]
        public string InvestmentApproach { get; set; }

        [DataMember]
        public bool AllowFundsAllocationEdit { get; set; }
    }

    [ExcludeFromCodeCoverage]
    public sealed class FundsResult
    {
        public PensionResponseStatus Status { get; }

        public IList<Fund> Funds { get; }

        public string InvestmentApproach { get; }

        public bool AllowFundsAllocationEdit { get; }

        /// <summary>
        /// Values are stored without checks, so a null fund list or approach passes through
        /// unchanged.
        /// </summary>
        public FundsResult(PensionResponseStatus status, IList<Fund> funds, string investmentApproach, bool allowFundsAllocationEdit)
        {
            Status = status;
            Funds = funds;
            InvestmentApproach = investmentApproach;
            AllowFundsAllocationEdit = allowFundsAllocationEdit;
        }
    }
}
