/*
 * Data contract holding the initial vector and ciphertext that SecureStorage serializes to JSON
 * for each stored item.
 */
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Components.Data.Secure
{
    [DataContract]
    public class SecureStorageRecord
    {
        #region Properties

        [DataMember]
        public string InitialVector { get; set; }

        [DataMember]
        public string EncryptedData { get; set; }
        #endregion
    }
}
