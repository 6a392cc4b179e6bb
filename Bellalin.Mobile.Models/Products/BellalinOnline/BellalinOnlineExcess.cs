/*
 * Excess amounts of a motor policy, broken down by kind, with a separate total; any member left
 * unset stays 0.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Products.BellalinOnline
{
	[DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class BellalinOnlineExcess
	{
		[DataMember]
		public decimal VoluntaryExcess { get; set; }

		[DataMember]
		public decimal YoungDriverExcess { get; set; }

		[DataMember]
		public decimal CompulsoryExcess { get; set; }

		[DataMember]
		public decimal WindscreenRepairExcess { get; set; }

		[DataMember]
		public decimal WindscreenReplacementExcess { get; set; }

		[DataMember]
		public decimal NonApprovedRepairerExcess { get; set; }

		[DataMember]
		public decimal CarTypeExcess { get; set; }

		/// <summary>
		/// Supplied rather than summed from the parts above, so nothing here keeps it equal to
		/// them.
		/// </summary>
		[DataMember]
		public decimal TotalExcess { get; set; }

		/// <summary>
		/// Separate from NonApprovedRepairerExcess and the plain windscreen excesses, so each
		/// repair route keeps its own amount.
		/// </summary>
		[DataMember]
		public decimal NonApprovedWindScreenRepairExcess { get; set; }

		[DataMember]
		public decimal NonApprovedWindscreenReplacementExcess { get; set; }        
    }
}
