/*
 * Holds OAuth endpoint, client and scope settings; only the client id is stored as given and
 * decrypted on read, every other value is returned exactly as set.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Secure.Models
{
	[ExcludeFromCodeCoverage]
	[DataContract]
	public sealed class OAuthConfiguration : SecureConfiguration
	{
		private string _encryptedClientId;

		[DataMember(IsRequired = true)]
		public string TokenEndpoint { get; set; }

		/// <summary>
		/// No IsRequired here, so data without this member still deserializes and the property
		/// stays null.
		/// </summary>
		[DataMember]
		public string RevokeTokenEndpoint { get; set; }

		[DataMember(IsRequired = true)]
		public string ClientId
		{
			get => DecryptConfigurationItem(_encryptedClientId);

			set => _encryptedClientId = value;
		}

		[DataMember(IsRequired = true)]
		public string AccessDefinition { get; set; }

		[DataMember(IsRequired = true)]
		public string Scopes { get; set; }

		/// <summary>
		/// The three MFA scope members are optional, so callers must handle null.
		/// </summary>
		[DataMember]
		public string MfaEnrolScope { get; set; }

		[DataMember]
		public string MfaDisenrolScope { get; set; }

		[DataMember]
		public string MfaPasswordResetScopes { get; set; }
	}
}
