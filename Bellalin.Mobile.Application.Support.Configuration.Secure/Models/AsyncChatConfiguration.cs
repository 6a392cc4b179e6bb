/*
 * Holds chat settings read through a data contract; the integration id is stored as given and
 * passed through decryption on every read, while the region stays plain text.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Secure.Models
{
	[ExcludeFromCodeCoverage]
	[DataContract]
	public sealed class AsyncChatConfiguration : SecureConfiguration
	{
		private string _integrationId;

		[DataMember(IsRequired = true)]
		public string IntegrationId
		{
			get => DecryptConfigurationItem(_integrationId);

			set => _integrationId = value;
		}

		[DataMember(IsRequired = true)]
		public string Region { get; set; }
	}
}
