/*
 * Turns a payment frequency into display text. Four frequencies map to localised PensionStrings
 * entries, and every other value falls back to its enum name.
 */
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class FrequencyNameMapper : IFrequencyNameMapper
    {
        public string GetFrequencyName(Frequency frequency)
        {
            switch (frequency)
            {
                case Frequency.Monthly:
                    return PensionStrings.Monthly;

                case Frequency.FourWeekly:
                    return PensionStrings.FourWeekly;
                
                case Frequency.HalfYearly:
                    return PensionStrings.HalfYearly;

                case Frequency.Annually:
                    return PensionStrings.Annually;

                // Unlisted values are not localised: the member name is lowercased with the
                // current culture.
                default:
                    return frequency.ToString().ToLower();
            }
        }
    }
}
