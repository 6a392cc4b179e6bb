/*
 * Deserialized preference reply. EnrolledFactor arrives as free text and is only parsed into an
 * MfaPreference later, by the mapper.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
	[DataContract]
	[ExcludeFromCodeCoverage]
	public sealed class GetMfaPreferenceResponse
    {
		[DataMember]
		public string EnrolledFactor { get; set; }

        [DataMember]
        public string FactorContactDetail { get; set; }
    }
}
