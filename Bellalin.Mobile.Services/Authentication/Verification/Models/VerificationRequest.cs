/*
 * Request body pairing an email address with a verification code, sent as emailAddress and code.
 * The data contract marks both as required.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
    [DataContract]
	[ExcludeFromCodeCoverage]
	public sealed class VerificationRequest
    {
		[DataMember(IsRequired = true, Name = "emailAddress")]
		public string Email { get; }

		[DataMember(IsRequired = true, Name = "code")]
		public string Code { get; }

        public VerificationRequest(string email, string code)
		{
			Email = email;
			Code = code;
		}
    }
}
