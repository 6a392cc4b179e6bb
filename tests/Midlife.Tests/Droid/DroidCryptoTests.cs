/*
 * Builds the Android crypto component from the bus and crypto modules plus a configured key and
 * key generation settings, then encrypts the same text twice and decrypts both results. The
 * configuration instances have to be registered before ICrypto is resolved.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models.Crypto;
using Bellalin.Mobile.Components.Crypto;
using Bellalin.Mobile.Components.Crypto.Droid;
using Xunit;
using BusModule = Bellalin.Mobile.Application.Support.Bus.Injection.Module.Module;
using CryptoModule = Bellalin.Mobile.Components.Crypto.Droid.Injection.Module.Module;

namespace Midlife.Tests.Droid
{
    public class DroidCryptoTests
    {
        [Fact]
        public void TextEncryptedWithTheConfiguredKeyIsDecryptedBack()
        {
            DroidTestHost.StartAndroid();
            var container = DroidTestHost.CreateContainer(new BusModule(), new CryptoModule());
            container.RegisterInstance(new CryptoConfiguration(CryptoAlgorithm.AES, "0123456789abcdef"));
            container.RegisterInstance(new KeyGenerationConfiguration("salt", "password", CryptoHashAlgorithm.SHA1, 2));
            var crypto = container.Resolve<ICrypto>();

            var first = crypto.Encrypt("licence placeholder");
            var second = crypto.Encrypt("licence placeholder");

            Assert.IsType<DroidCrypto>(crypto);
            // The two encryptions of the same text differ, so the output is not a fixed function
            // of the text, yet both decrypt back to it.
            Assert.NotEqual(first.Data, second.Data);
            Assert.Equal("licence placeholder", crypto.Decrypt(first));
            Assert.Equal("licence placeholder", crypto.Decrypt(second));
        }
    }
}
