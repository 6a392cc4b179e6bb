/*
 * Produces cryptographically random bytes and random strings drawn from chosen character classes.
 * The string overload takes one random byte per character and uses it directly as an index into a
 * character pool. BuildAvailableRandomCharacters repeats that pool until it is long enough for
 * every byte value to fall inside it.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Bellalin.Mobile.Components.Crypto
{
    /// <inheritdoc />
    public class CryptoRandomGenerator : ICryptoRandomGenerator
    {
        private const string LowerCaseCharacters = "abcdefghijklmnopqrstuvwyxz";
        private const string NumberCharacters = "0123456789";
        private const string SpecialCharacters = "!#&^%$£@?|:+=;<>/()~[]{}";

        /// <inheritdoc />
        public byte[] GenerateRandomSequence(int length)
        {
            // length must be non-negative; zero gives an empty array.
            var bytes = new byte[length];
            var rng = new RNGCryptoServiceProvider();
            rng.GetBytes(bytes);

            return bytes;
        }

        /// <inheritdoc />
        public string GenerateRandomSequence(RandomStringCharacterTypes characterTypes, int length)
        {
            char[] returnString = new char[length];
            byte[] randomBytes = GenerateRandomSequence(length);
            string availableCharacters = BuildAvailableRandomCharacters(characterTypes);

            for (int i = 0; i < length; i++)
            {
                // Each byte from 0 to 255 picks a pool position; for example, in a
                // letters-and-digits pool the byte 70 falls in the second pass at lower-case
                // offset 8, giving 'i'.
                returnString[i] = availableCharacters[randomBytes[i]];
            }

            return new string(returnString);
        }

        private string BuildAvailableRandomCharacters(RandomStringCharacterTypes characterTypes)
        {
            StringBuilder characters = new StringBuilder();

            // The selected sets are appended again and again until the pool reaches byte.MaxValue
            // characters; letters plus digits give 62 per pass, so five passes make 310.
            do
            {
                if ((characterTypes & RandomStringCharacterTypes.LowerCase) == RandomStringCharacterTypes.LowerCase)
                {
                    characters.Append(LowerCaseCharacters);
                }

                if ((characterTypes & RandomStringCharacterTypes.UpperCase) == RandomStringCharacterTypes.UpperCase)
                {
                    characters.Append(LowerCaseCharacters.ToUpper());
                }

                if ((characterTypes & RandomStringCharacterTypes.Number) == RandomStringCharacterTypes.Number)
                {
                    characters.Append(NumberCharacters);
                }

                if ((characterTypes & RandomStringCharacterTypes.SpecialCharacter) ==
                    RandomStringCharacterTypes.SpecialCharacter)
                {
                    characters.Append(SpecialCharacters);
                }
            }
            while (characters.Length < byte.MaxValue);

            return characters.ToString();
        }
    }
}
