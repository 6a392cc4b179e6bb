/*
 * Motor policy that extends the statable product with vehicles, start date, payment frequency,
 * annual premium and a future change date.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Products.BellalinOnline
{
    /// <summary>
    /// Defines the properties that are used in all Motor Insurance policies.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public class BellalinOnlineMotorProduct : BellalinOnlineStatableProduct
    {
		[DataMember]
		public IList<BellalinOnlineVehicle> Vehicles { get; set; }

		[DataMember]
		public DateTime? StartDate { get; set; }

		[DataMember]
		public string PaymentFrequency { get; set; }

		[DataMember]
		public decimal TotalAnnualPremium { get; set; }

		[DataMember]
		public DateTime? FutureChangeDate { get; set; }

		[DataMember]
		public bool CanAcquireMyDriveScoreBeforeRenewal { get; set; }

		/// <summary>
		/// Has no DataMember attribute, so data contract serialisation leaves it out and it must be
		/// set in code.
		/// </summary>
		public MyDriveProduct MyDriveProduct { get; set; }
    }
}
