/*
 * Extends the base product, as a data contract, with a pension's values, payments, funds, transfer
 * breakdown, time saving, start date, retirement age and dates, and feature switches. Several
 * properties serialize under contract names that differ from the property names.
 * IsPensionWithProvider reads PensionProvider to answer provider checks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Products
{
    [DataContract]
    public class PensionProduct : Product
    {
        /// <summary>
        /// Serialized as CurrentFPRValue, and the next property as CurrentNPRValue.
        /// </summary>
        [DataMember(Name = "CurrentFPRValue")]
        public decimal FormerProtectedRightsFundValue { get; set; }
        
        [DataMember(Name = "CurrentNPRValue")]
        public decimal NonProtectedRightsFundValue { get; set; }
        
        [DataMember(Name = "FundValue")]
        public decimal? FundValue { get; set; }

        [DataMember]
        public IList<PensionPayment> Payments { get; set; }

        [DataMember]
        public PensionTransferValueBreakdown TransferValueBreakdown { get; set; }

        [DataMember]
        public PensionFunds Funds { get; set; }

        /// <summary>
        /// Serialized under the contract name PensionTimeSaving.
        /// </summary>
        [DataMember(Name = "PensionTimeSaving")]
        public PensionTimeSaving TimeSaving { get; set; }
        
        /// <summary>
        /// Serialized as ValuesAsAtDate, and nullable, so a missing date stays null.
        /// </summary>
        [DataMember(Name = "ValuesAsAtDate")]
        public DateTime? FundValueDate { get; set; }
        
        [DataMember]
        public bool HasFundValue { get; set; }

        /// <summary>
        /// IsPensionWithProvider compares this with a given name by ordinal, case-insensitive
        /// equality, so "ABC" matches "abc". Two nulls compare equal, and a null against a non-null
        /// name does not match.
        /// </summary>
        [DataMember]
        public string PensionProvider { get; set; }
        
        [DataMember]
        public AdditionalInformationAvailability AdditionalInformationAvailability { get; set; }

        [DataMember]
        public decimal DrawdownFundValue { get; set; }

        [DataMember]
        public decimal AccumulationFundValue { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public int RetirementAge { get; set; }

        /// <summary>
        /// The two retirement dates use the contract names RetirementDateFPR and RetirementDateNPR,
        /// and either may be null.
        /// </summary>
        [DataMember(Name = "RetirementDateFPR")]
        public DateTime? RetirementDateFormerProtectedRights { get; set; }

        [DataMember(Name = "RetirementDateNPR")]
        public DateTime? RetirementDateNonProtectedRights { get; set; }

        /// <summary>
        /// True when the pension is administered by the named provider (any letter case).
        /// </summary>
        public bool IsPensionWithProvider(string provider) => string.Equals(PensionProvider, provider, System.StringComparison.OrdinalIgnoreCase);
    }
}
