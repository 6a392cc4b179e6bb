// Stand-in for Mono.Android's Android.Security.Keystore: the key-generation spec (alias, purposes, key size)
// that Javax.Crypto.KeyGenerator reads for the "AndroidKeyStore", and the key properties' names.
using System;
using Android.Runtime;

namespace Android.Security.Keystore
{
    [Flags]
    public enum KeyStorePurpose { Encrypt = 1, Decrypt = 2, Sign = 4 }

    public static class KeyProperties
    {
        public const string KeyAlgorithmAes = "AES";
        public const string BlockModeCbc = "CBC";
        public const string EncryptionPaddingPkcs7 = "PKCS7Padding";
    }

    public sealed class KeyGenParameterSpec : Java.Lang.Object, Java.Security.Spec.IAlgorithmParameterSpec
    {
        KeyGenParameterSpec() { }
        public string KeystoreAlias { get; private set; }
        public KeyStorePurpose Purposes { get; private set; }
        public bool IsUserAuthenticationRequired { get; private set; }

        public sealed class Builder : Java.Lang.Object
        {
            readonly KeyGenParameterSpec spec = new KeyGenParameterSpec();
            public Builder(string keystoreAlias, KeyStorePurpose purposes) { spec.KeystoreAlias = keystoreAlias; spec.Purposes = purposes; }
            /// <summary>
            /// Block modes, paddings, validity seconds and the randomized-encryption choice are
            /// ignored and not kept in the spec, unlike Android's builder, which records each.
            /// </summary>
            public Builder SetBlockModes(params string[] blockModes) => this;
            public Builder SetEncryptionPaddings(params string[] paddings) => this;
            public Builder SetUserAuthenticationRequired(bool required) { spec.IsUserAuthenticationRequired = required; return this; }
            public Builder SetUserAuthenticationValidityDurationSeconds(int seconds) => this;
            public Builder SetRandomizedEncryptionRequired(bool required) => this;
            public KeyGenParameterSpec Build() => spec;
        }
    }
}
