using System.Security.Cryptography;

namespace Bellalin.Mobile.Components.Crypto.Transform
{
    /// <summary>
    /// Builds the cipher transform for the app's configured key and a given initial vector.
    /// </summary>
    public interface ICryptoTransformBuilder
    {
        ICryptoTransform BuildTransform(string initialVector, CryptoTransformType transformType);
    }
}
