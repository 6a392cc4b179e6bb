/*
 * Dated wrapper around a Report with an optional validity window. Date is not nullable, so an
 * unset one stays DateTime.MinValue, while unset bounds stay null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Pension
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class PensionSnapshotReport
    {
        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public DateTime? ValidityStart { get; set; }

        [DataMember]
        public DateTime? ValidityEnd { get; set; }

        [DataMember]
        public Report Report  { get; set; }
    }
}
