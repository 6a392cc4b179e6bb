/*
 * Adds a renewal date and the automatic-renewal and in-renewal flags to Product; an absent renewal
 * date stays null and the flags stay false.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Products.BellalinOnline
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public class BellalinOnlineStatableProduct : Product
    {
		[DataMember]
		public DateTime? RenewalDate { get; set; }

		[DataMember]
		public bool AutomaticRenewal { get; set; }

		[DataMember]
		public bool IsInRenewal { get; set; }
	}
}
