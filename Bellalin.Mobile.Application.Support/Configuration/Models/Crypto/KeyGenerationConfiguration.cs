/*
 * Holds the inputs of key derivation as four data members. The four-argument constructor sets all
 * of them. The parameterless one leaves Salt and Password null, KeyHashingAlgorithm at NotSet and
 * KeyDerivationRounds at zero until they are assigned.
 */
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models.Crypto
{
    /// <summary>
    /// What the encryption key is derived from: a password and salt, hashed KeyDerivationRounds
    /// times with KeyHashingAlgorithm.
    /// </summary>
    [DataContract]
    public class KeyGenerationConfiguration
    {
        public KeyGenerationConfiguration()
        {
        }

        public KeyGenerationConfiguration(string salt, string password, CryptoHashAlgorithm keyHashingAlgorithm, int keyDerivationRounds)
        {
            Salt = salt;
            Password = password;
            KeyHashingAlgorithm = keyHashingAlgorithm;
            KeyDerivationRounds = keyDerivationRounds;
        }

        [DataMember]
        public string Salt { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public CryptoHashAlgorithm KeyHashingAlgorithm { get; set; }

        [DataMember]
        public int KeyDerivationRounds { get; set; }
    }
}
