/*
 * Request body for resending a verification. It holds the email address, sent as emailAddress,
 * which the data contract marks as required.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
	[DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class ResendVerificationRequest
    {
		[DataMember(IsRequired = true, Name = "emailAddress")]
		public string Email { get; }

        public ResendVerificationRequest(string email)
		{
			Email = email;
		}
    }
}
