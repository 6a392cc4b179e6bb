/*
 * Splits a time span into years, days, hours, minutes and seconds, serialized under lower-case
 * names. There is no months part, so day counts carry whatever falls between whole years.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Quotes
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class DateDifference
    {
        [DataMember(Name = "years")]
        public int Years { get; set; }

        [DataMember(Name = "days")]
        public int Days { get; set; }

        [DataMember(Name = "hours")]
        public int Hours { get; set; }

        [DataMember(Name = "minutes")]
        public int Minutes { get; set; }

        [DataMember(Name = "seconds")]
        public int Seconds { get; set; }
    }
}
