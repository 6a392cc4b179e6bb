/*
 * Holds payment settings where the merchant id is decrypted on each read and the network list and
 * capability are returned as set.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Secure.Models
{
	[ExcludeFromCodeCoverage]
	[DataContract]
	public sealed class PaymentConfiguration : SecureConfiguration
	{
		private string _encryptedApplePayMerchantId;

		[DataMember(IsRequired = true)]
		public string ApplePayMerchantId
		{
			get => DecryptConfigurationItem(_encryptedApplePayMerchantId);

			set => _encryptedApplePayMerchantId = value;
		}

		/// <summary>
		/// IsRequired only demands that the member be present, so an empty list still deserializes.
		/// </summary>
		[DataMember(IsRequired = true)]
		public IList<string> SupportedPaymentNetworks { get; set; }

		[DataMember(IsRequired = true)]
		public string MerchantProcessingCapability { get; set; }
	}
}
