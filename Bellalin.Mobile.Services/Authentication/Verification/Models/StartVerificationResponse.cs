/*
 * Reply to a start request. SdkToken binds to the wire name token and ApplicantId binds to
 * applicantId.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
	[DataContract]
	[ExcludeFromCodeCoverage]
	public class StartVerificationResponse
	{
		[DataMember(Name = "applicantId")]
		public string ApplicantId { get; set; }

		[DataMember(Name = "token")]
		public string SdkToken { get; set; }
	}
}
