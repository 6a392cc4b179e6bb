using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Components.Crypto.Key
{
    /// <summary>
    /// Identifies a key by name and security level.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class SecureKey
    {
        #region Properties
        /// <summary>
        /// Logical name to store the key. We make assumption that it is unique per key.
        /// </summary>
        public string KeyName { get; }

        /// <summary>
        /// The level of security for the data that we will encrypt usign this key.
        /// </summary>
        public KeySecurityLevel SecurityLevel { get; }

        #endregion
        #region Construction

        /// <summary>
        /// Construct a new key.
        /// </summary>
        /// <param name="keyName">Logical name to store the key. We make assumption that it is unique per key.</param>
        /// <param name="securityLevel">The level of security for the data that we will encrypt usign this key.</param>
        public SecureKey(string keyName, KeySecurityLevel securityLevel)
        {
            KeyName = keyName;
            SecurityLevel = securityLevel;
        }
        #endregion
    }
}
