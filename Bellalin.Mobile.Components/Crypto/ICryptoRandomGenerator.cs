namespace Bellalin.Mobile.Components.Crypto
{
    /// <summary>
    /// Cryptographically random bytes and strings.
    /// </summary>
    public interface ICryptoRandomGenerator
    {
        byte[] GenerateRandomSequence(int length);

        string GenerateRandomSequence(RandomStringCharacterTypes characterTypes, int length);
    }
}
