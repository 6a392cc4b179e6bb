/*
 * Deserialized reply to a factor generation request. Members bind by property name, and the two
 * int fields stay 0 if the payload omits them.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
	[DataContract]
	[ExcludeFromCodeCoverage]
	public sealed class GenerateMfaFactorResponse
	{
		[DataMember]
		public int GenerateOtpLifetimeInSeconds { get; set; }

		[DataMember]
		public int GenerateOtpQuietWindowRemaining { get; set; }

		[DataMember]
		public string FactorGenerated { get; set; }

        [DataMember]
        public string FactorContactDetail { get; set; }
	}
}
