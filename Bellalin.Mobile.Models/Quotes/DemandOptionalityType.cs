/*
 * Optionality of a demand; Unknown is zero and Required is one.
 */
namespace Bellalin.Mobile.Models.Quotes
{
    public enum DemandOptionalityType
    {
        Unknown,
        Required
    }
}
