/*
 * Holds survey settings: the brand id is plain, while the zone id and intercept id are stored as
 * given and decrypted on each read.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Secure.Models
{
	[ExcludeFromCodeCoverage]
	[DataContract]
	public sealed class QualtricsConfiguration : SecureConfiguration
	{
		private string _zoneId;
		private string _interceptId;
		/// <summary>
		/// The brand id, unlike the two ids below, skips decryption.
		/// </summary>
		[DataMember(IsRequired = true)]
		public string BrandId { get; set; }

		[DataMember(IsRequired = true)]
		public string ZoneId
		{
			get => DecryptConfigurationItem(_zoneId);

			set => _zoneId = value;
		}

		[DataMember(IsRequired = true)]
		public string InterceptId
		{
			get => DecryptConfigurationItem(_interceptId);

			set => _interceptId = value;
		}
	}
}
