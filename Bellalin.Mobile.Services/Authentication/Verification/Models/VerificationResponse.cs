/*
 * Reply holding a single Message string, bound by its property name.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
	[DataContract]
	[ExcludeFromCodeCoverage]
	public sealed class VerificationResponse
    {
		[DataMember]
		public string Message { get; set; }
    }
}
