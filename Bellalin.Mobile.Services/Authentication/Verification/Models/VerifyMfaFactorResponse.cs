/*
 * Reply to a factor verification, bound from snake_case wire names. ExpiresIn is kept as a string,
 * not a number, and CodeVerified reads false when the payload omits code_verified.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
	[DataContract]
	[ExcludeFromCodeCoverage]
	public sealed class VerifyMfaFactorResponse
	{
		[DataMember(Name = "access_token")]
		public string AccessToken { get; set; }

		[DataMember(Name = "expires_in")]
		public string ExpiresIn { get; set; }

		[DataMember(Name = "token_type")]
		public string TokenType { get; set; }

		[DataMember(Name = "scopes")]
		public string[] Scopes { get; set; }

		[DataMember(Name = "code_verified")]
		public bool CodeVerified { get; set; }

		[DataMember(Name = "failure_reason")]
		public string FailureReason { get; set; }
	}
}
