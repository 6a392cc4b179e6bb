using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models.Crypto
{
    /// <summary>
    /// The cipher the app's crypto uses, and the initial vector for data stored without one.
    /// </summary>
    [DataContract]
    public class CryptoConfiguration
    {
        public CryptoConfiguration()
        {
        }

        public CryptoConfiguration(CryptoAlgorithm algorithm, string initialVector)
        {
            Algorithm = algorithm;
            InitialVector = initialVector;
        }

        [DataMember]
        public CryptoAlgorithm Algorithm { get; set; }

        [DataMember]
        public string InitialVector { get; set; }
    }
}
