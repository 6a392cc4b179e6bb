/*
 * Levels defaulting to Unknown; Dpa1 and Dpa2 alias Level1 and Level2.
 */
namespace Bellalin.Mobile.Models
{
    public enum DpaLevel
    {
        Unknown,
        Level1,
        Level2,
        InPerson,
        Uncertified,
        Full,
        Dpa1 = Level1,
        Dpa2 = Level2
    }
}
