// Stand-in for Mono.Android's java.security, javax.crypto and java.net members that the Droid parts call (the
// framework's crypto and key store, its HTTP error mapping). Ciphers do real AES through .NET; the
// "AndroidKeyStore" is kept in this process's memory (keys live as long as the process), as no Android key
// store exists here.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Android.Runtime;

namespace Java.Security
{
    public interface IKey : IJavaObject, Java.Interop.IJavaPeerable, Java.IO.ISerializable
    {
        string Algorithm { get; }
        string Format { get; }
        byte[] GetEncoded();
    }

    public class GeneralSecurityException : Java.Lang.Exception
    {
        public GeneralSecurityException() { }
        public GeneralSecurityException(string message) : base(message) { }
    }

    public class KeyStoreException : GeneralSecurityException
    {
        public KeyStoreException(string message) : base(message) { }
    }

    public class NoSuchAlgorithmException : GeneralSecurityException
    {
        public NoSuchAlgorithmException(string message) : base(message) { }
    }

    public class InvalidKeyException : GeneralSecurityException
    {
        public InvalidKeyException(string message) : base(message) { }
    }

    public class InvalidAlgorithmParameterException : GeneralSecurityException
    {
        public InvalidAlgorithmParameterException(string message) : base(message) { }
    }

    /// <summary>A key store by type; every store of one type shares its entries, as the device's key store does.</summary>
    [Register("java/security/KeyStore", DoNotGenerateAcw = true)]
    public class KeyStore : Java.Lang.Object
    {
        static readonly Dictionary<string, Dictionary<string, IKey>> stores = new();
        readonly Dictionary<string, IKey> entries;
        bool loaded;

        KeyStore(Dictionary<string, IKey> entries) { this.entries = entries; }

        internal static Dictionary<string, IKey> Entries(string type)
        {
            lock (stores)
            {
                if (!stores.TryGetValue(type, out var e))
                    stores[type] = e = new Dictionary<string, IKey>();
                return e;
            }
        }

        public static KeyStore GetInstance(string type)
        {
            // Only the Android key store type exists here; Java would also offer types such as
            // PKCS12.
            if (type != "AndroidKeyStore")
                throw new KeyStoreException(type + " not found");
            return new KeyStore(Entries(type));
        }

        public virtual void Load(ILoadStoreParameter param) => loaded = true;

        void EnsureLoaded()
        {
            if (!loaded)
                throw new KeyStoreException("Uninitialized keystore");
        }

        public virtual bool ContainsAlias(string alias)
        {
            EnsureLoaded();
            lock (entries) return entries.ContainsKey(alias);
        }

        public virtual IKey GetKey(string alias, char[] password)
        {
            EnsureLoaded();
            lock (entries) return entries.TryGetValue(alias, out var key) ? key : null;
        }

        public virtual void DeleteEntry(string alias)
        {
            EnsureLoaded();
            lock (entries) entries.Remove(alias);
        }

        public interface ILoadStoreParameter : IJavaObject, Java.Interop.IJavaPeerable { }
    }
}

namespace Java.Security.Spec
{
    public interface IAlgorithmParameterSpec : IJavaObject, Java.Interop.IJavaPeerable { }
}

namespace Java.Security.Cert
{
    public class CertificateException : Java.Security.GeneralSecurityException
    {
        public CertificateException(string message) : base(message) { }
    }
}

namespace Java.Net
{
    [Register("java/net/UnknownHostException", DoNotGenerateAcw = true)]
    public class UnknownHostException : Java.IO.IOException
    {
        public UnknownHostException() { }
        public UnknownHostException(string host) : base(host) { }
    }
}

namespace Javax.Crypto
{
    public interface ISecretKey : Java.Security.IKey { }

    public enum CipherMode
    {
        EncryptMode = 1,
        DecryptMode = 2,
        WrapMode = 3,
    }

    sealed class AesSecretKey : Java.Lang.Object, ISecretKey
    {
        readonly byte[] key;
        public AesSecretKey(byte[] key) { this.key = key; }
        public string Algorithm => "AES";
        public string Format => "RAW";
        public byte[] GetEncoded() => (byte[])key.Clone();
    }

    /// <summary>Makes AES keys; given a key-store spec, the key is kept in the key store under the spec's alias.</summary>
    [Register("javax/crypto/KeyGenerator", DoNotGenerateAcw = true)]
    public class KeyGenerator : Java.Lang.Object
    {
        readonly string provider;
        string alias;
        int keySize = 256;

        KeyGenerator(string provider) { this.provider = provider; }

        public static KeyGenerator GetInstance(string algorithm) => GetInstance(algorithm, null);

        public static KeyGenerator GetInstance(string algorithm, string provider)
        {
            if (!string.Equals(algorithm, "AES", StringComparison.OrdinalIgnoreCase))
                throw new Java.Security.NoSuchAlgorithmException(algorithm + " KeyGenerator not available");
            return new KeyGenerator(provider);
        }

        /// <summary>
        /// Any size is taken and used as keySize / 8 key bytes; Java's AES generator rejects sizes
        /// other than 128, 192 or 256 here, while a size of 100 gives a 12-byte key that Aes only
        /// rejects later in DoFinal.
        /// </summary>
        public virtual void Init(int keySize) => this.keySize = keySize;

        /// <summary>A key-store spec names the alias that the generated key is kept under.</summary>
        public virtual void Init(Java.Security.Spec.IAlgorithmParameterSpec spec)
        {
            alias = (spec as global::Android.Security.Keystore.KeyGenParameterSpec)?.KeystoreAlias;
            if (alias == null)
                throw new Java.Security.InvalidAlgorithmParameterException("spec names no key-store alias");
        }

        /// <summary>
        /// The key returned gives its raw bytes from GetEncoded even when kept in the Android key
        /// store, whose keys on a device give null there.
        /// </summary>
        public virtual ISecretKey GenerateKey()
        {
            var key = new AesSecretKey(RandomNumberGenerator.GetBytes(keySize / 8));
            if (provider != null && alias != null)
            {
                var entries = Java.Security.KeyStore.Entries(provider);
                lock (entries) entries[alias] = key;
            }
            return key;
        }
    }

    /// <summary>AES in CBC mode with PKCS#7 padding (the one transformation the code asks for), done by .NET.</summary>
    [Register("javax/crypto/Cipher", DoNotGenerateAcw = true)]
    public class Cipher : Java.Lang.Object
    {
        CipherMode mode;
        byte[] key;
        byte[] iv;

        Cipher() { }

        public static Cipher GetInstance(string transformation)
        {
            var t = transformation?.Replace(" ", string.Empty).ToUpperInvariant();
            // Only AES in CBC mode with PKCS#5 or PKCS#7 padding is known; any other
            // transformation that Java supports throws here.
            if (t != "AES/CBC/PKCS7PADDING" && t != "AES/CBC/PKCS5PADDING")
                throw new Java.Security.NoSuchAlgorithmException("Cannot find any provider supporting " + transformation);
            return new Cipher();
        }

        public virtual void Init(CipherMode opmode, Java.Security.IKey key) => Init(opmode, key, null);

        public virtual void Init(CipherMode opmode, Java.Security.IKey key, Java.Security.Spec.IAlgorithmParameterSpec @params)
        {
            if (key == null)
                throw new Java.Security.InvalidKeyException("key is null");
            var spec = @params as Spec.IvParameterSpec;
            if (opmode == CipherMode.DecryptMode && spec == null)
                throw new Java.Security.InvalidAlgorithmParameterException("IV required when decrypting");
            mode = opmode;
            this.key = key.GetEncoded();
            iv = spec?.GetIV() ?? RandomNumberGenerator.GetBytes(16);
        }

        public virtual byte[] GetIV() => (byte[])iv?.Clone();

        public virtual byte[] DoFinal(byte[] input)
        {
            if (key == null)
                throw new Java.Lang.IllegalStateException("Cipher not initialized");
            using var aes = Aes.Create();
            aes.Key = key;
            return mode switch
            {
                CipherMode.EncryptMode => aes.EncryptCbc(input, iv, PaddingMode.PKCS7),
                CipherMode.DecryptMode => DecryptOrThrow(aes, input),
                _ => throw new Java.Lang.IllegalStateException("Cipher not initialized for encryption or decryption"),
            };
        }

        byte[] DecryptOrThrow(Aes aes, byte[] input)
        {
            try { return aes.DecryptCbc(input, iv, PaddingMode.PKCS7); }
            catch (CryptographicException e) { throw new BadPaddingException(e.Message); }
        }
    }

    public class BadPaddingException : Java.Security.GeneralSecurityException
    {
        public BadPaddingException(string message) : base(message) { }
    }
}

namespace Javax.Crypto.Spec
{
    [Register("javax/crypto/spec/IvParameterSpec", DoNotGenerateAcw = true)]
    public class IvParameterSpec : Java.Lang.Object, Java.Security.Spec.IAlgorithmParameterSpec
    {
        readonly byte[] iv;
        public IvParameterSpec(byte[] iv) { this.iv = (byte[])iv.Clone(); }
        public virtual byte[] GetIV() => (byte[])iv.Clone();
    }
}
