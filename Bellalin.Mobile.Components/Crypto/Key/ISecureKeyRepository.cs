namespace Bellalin.Mobile.Components.Crypto.Key
{
    /// <summary>
    /// The device's key store, holding keys by name.
    /// </summary>
    public interface ISecureKeyRepository
    {
        bool IsKeyAvailable(string keyName);

        void DeleteKey(string keyName);
    }
}
