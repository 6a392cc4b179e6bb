/*
 * Registers the Syncfusion license once the app container can supply an ICrypto, decrypting the
 * encrypted key passed in before registration.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Components.Crypto;
using Syncfusion.Licensing;

namespace Bellalin.Mobile.Components.Charts
{
    [ExcludeFromCodeCoverage]
    public static class ChartComponent
    {
        #region Public

        /// <summary>
        /// Register Syncfusion license, which was encrypted using custom key
        /// </summary>
        public static void Initialize(string encryptedKey)
        {
            // An empty or null key throws before the container is touched.
            Throw.IfNullOrEmpty(encryptedKey, nameof(encryptedKey));

            var crypto = AppContainerProxy.Instance.GetInstance<ICrypto>();
            // Without a registered ICrypto, registration is skipped silently and no exception is
            // raised.
            if (crypto != null)
            {
                SyncfusionLicenseProvider.RegisterLicense(crypto.Decrypt(new EncryptedData(string.Empty, encryptedKey)));
            }
        }
        #endregion
    }
}
