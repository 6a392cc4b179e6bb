using System;

namespace Bellalin.Mobile.Components.Crypto
{
    /// <summary>
    /// The character sets a random string is drawn from; combine them as flags.
    /// </summary>
    [Flags]
    public enum RandomStringCharacterTypes
    {
        LowerCase = 1,
        UpperCase = 2,
        Number = 4,
        SpecialCharacter = 8
    }
}
