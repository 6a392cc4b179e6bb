/*
 * Holds a single required API key, stored as given and passed through the base class decryption
 * each time the getter runs.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Secure.Models
{
	[ExcludeFromCodeCoverage]
	[DataContract]
	public sealed class MyDriveSecureConfiguration : SecureConfiguration
	{
		private string _apiKey;

		[DataMember(IsRequired = true)]
		public string ApiKey
		{
			get => DecryptConfigurationItem(_apiKey);

			set => _apiKey = value;
		}
	}
}
