/*
 * Base for configuration models whose sensitive properties keep the stored value and decrypt it in
 * each getter. Decryption resolves an ICrypto lazily from the app container under a lock and
 * caches it once found. Until ICrypto and CryptoConfiguration are both registered, or whenever
 * Decrypt throws, the stored value comes back unchanged instead of failing.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Configuration.Models.Crypto;
using Bellalin.Mobile.Application.Support.Configuration.Secure.Models;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Components.Crypto;

namespace Bellalin.Mobile.Application.Support.Configuration.Secure
{
	public abstract class SecureConfiguration
	{
		private readonly object _lockObject = new object();
		private ICrypto _crypto;

		protected string DecryptConfigurationItem(string encryptedConfigurationItem)
		{
			// Wraps the stored string in an EncryptedData so both overloads share one decrypt
			// path.
			var encryptedData = new EncryptedData(string.Empty, encryptedConfigurationItem);

			return DecryptConfigurationItem(encryptedData);
		}

		protected string DecryptConfigurationItem(EncryptedData encryptedConfigurationItem)
		{
			var crypto = GetCrypto();
			// With no crypto service resolved, Data is returned as is, so values read as plain
			// text.
			return crypto == null ? encryptedConfigurationItem.Data : DecryptSafe(crypto, encryptedConfigurationItem);
		}

		/// <summary>
		/// Virtual so a subclass can supply its own crypto instead of the container lookup.
		/// </summary>
		protected virtual ICrypto GetCrypto()
		{
			// The lock keeps concurrent getters from resolving at once; while the container lacks
			// a registration, _crypto stays null and the lookup repeats on the next read.
			lock (_lockObject)
			{
				if (_crypto == null && AppContainerProxy.Instance != null)
				{
					// Both registrations must exist, though only ICrypto is fetched.
					if (AppContainerProxy.Instance.CanGetInstance<ICrypto>() && AppContainerProxy.Instance.CanGetInstance<CryptoConfiguration>())
					{
						_crypto = AppContainerProxy.Instance.GetInstance<ICrypto>();
					}
				}
			}

			return _crypto;
		}

		private string DecryptSafe(ICrypto crypto, EncryptedData encryptedData)
		{
			string response = null;

			try
			{
				response = crypto.Decrypt(encryptedData);
			}
			catch
			{
				response = encryptedData.Data;
			}

			return response;
		}
	}
}
