/*
 * Registers the Android crypto services with the injection container: the password-based transform
 * builder, DroidCrypto as ICrypto, the random generator, and DroidSecureKeyRepository under both
 * the general and the Android-specific key repository interfaces.
 */
using Android.Security.Keystore;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Components.Crypto.Droid.Key;
using Bellalin.Mobile.Components.Crypto.Key;
using Bellalin.Mobile.Components.Crypto.Transform;

namespace Bellalin.Mobile.Components.Crypto.Droid.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        { 
            container.RegisterType<ICryptoTransformBuilder, CryptoTransformBuilder>();
            container.RegisterType<ICrypto, DroidCrypto>();
            container.RegisterType<ISecureKeyRepository, DroidSecureKeyRepository>();
            // DroidCrypto depends on this Android-specific registration; whether it shares an
            // instance with the ISecureKeyRepository registration is up to the container.
            container.RegisterType<IDroidSecureKeyRepository, DroidSecureKeyRepository>();
            container.RegisterType<ICryptoRandomGenerator, CryptoRandomGenerator>();
        }
    }
}
