/*
 * Pairs a day with a time text, serialized under the lowercase names day and time.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Customer.Models
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class BusinessHours
    {
        [DataMember(Name = "day")]
        public string Day { get; set; }

        [DataMember(Name = "time")]
        public string Time { get; set; }
    }
}
