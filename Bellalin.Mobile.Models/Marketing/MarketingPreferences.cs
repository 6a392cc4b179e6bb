/*
 * Mutable set of five MarketingPreferenceState values, one per marketing channel or category; each
 * holds its type's default until assigned.
 */
namespace Bellalin.Mobile.Models.Marketing
{
    public class MarketingPreferences
    {
        public MarketingPreferenceState PersonalisedMarketing { get; set; }
        public MarketingPreferenceState Email { get; set; }
        public MarketingPreferenceState Phone { get; set; }
        public MarketingPreferenceState TextMessage { get; set; }
        public MarketingPreferenceState Post { get; set; }
    }
}
