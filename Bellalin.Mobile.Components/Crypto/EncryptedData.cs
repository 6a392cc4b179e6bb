/*
 * Immutable pair of an initial vector and the encrypted payload, both as strings, passed to and
 * returned from ICrypto calls.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Components.Crypto
{
    [ExcludeFromCodeCoverage]
    public sealed class EncryptedData
    {
        #region Properties

        public string InitialVector { get; }

        public string Data { get; }
        #endregion
        #region Construction

        public EncryptedData(string initialVector, string data)
        {
            InitialVector = initialVector;
            Data = data;
        }
        #endregion
    }
}
