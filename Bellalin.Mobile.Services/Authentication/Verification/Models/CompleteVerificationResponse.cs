/*
 * Receives the applicant id from the complete-verification reply, bound under the property name
 * ApplicantId.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
	[DataContract]
	[ExcludeFromCodeCoverage]
	public sealed class CompleteVerificationResponse
	{
		[DataMember]
		public string ApplicantId { get; set; }
	}
}
