/*
 * Request body for starting a verification, holding the token id, platform and policy number under
 * the wire names tokenid, platform and policyNumber. All three values are set only through the
 * constructor.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
	[DataContract]
	[ExcludeFromCodeCoverage]
	public sealed class StartVerificationRequest
	{
		[DataMember(Name = "tokenid")]
		public string TokenId { get; }

		[DataMember(Name = "platform")]
		public string Platform { get; }

        [DataMember(Name = "policyNumber")]
        public string SecurePolicyNumber { get; }

		public StartVerificationRequest(string tokenId, string platform, string securePolicyNumber)
		{
			TokenId = tokenId;
			Platform = platform;
            SecurePolicyNumber = securePolicyNumber;
		}
	}
}
