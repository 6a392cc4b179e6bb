/*
 * Request body for generating an MFA factor. It carries only the security phone number, under the
 * wire name securityPhoneNumber.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
	[DataContract]
	[ExcludeFromCodeCoverage]
	public sealed class GenerateMfaFactorRequest
	{
		[DataMember(Name = "securityPhoneNumber")]
		public string SecurityPhoneNumber { get; }

		public GenerateMfaFactorRequest(string securityPhoneNumber)
		{
			SecurityPhoneNumber = securityPhoneNumber;
		}
	}
}
