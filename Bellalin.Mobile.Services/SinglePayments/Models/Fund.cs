/*
 * A fund name and its allocation, sent as the required "name" and "allocation" members of each
 * entry in a single payment request's "funds" list.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.SinglePayments.Models
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class Fund
    {
        [DataMember(Name = "name", IsRequired = true)] public string Name { get; set; }

        [DataMember(Name = "allocation", IsRequired = true)] public decimal Allocation { get; set; }

        public Fund(string name, decimal allocation)
        {
            Name = name;
            Allocation = allocation;
        }
    }
}
