/*
 * Request body for verifying an MFA factor. It holds the entered factor, the requested scopes and
 * an optional activation token, which is null when the caller leaves it out.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
	[DataContract]
	[ExcludeFromCodeCoverage]
	public sealed class VerifyMfaFactorRequest 
	{
		[DataMember(Name = "factor")]
		public string Factor { get; }

		[DataMember(Name = "scopes")]
		public string[] Scopes { get; }

		[DataMember(Name = "activationToken")]
		public string ActivationToken { get; }

		public VerifyMfaFactorRequest(string factor, string[] scopes, string activationToken = null)
		{
			Factor = factor;
			Scopes = scopes;
			ActivationToken = activationToken;
		}
	}
}
