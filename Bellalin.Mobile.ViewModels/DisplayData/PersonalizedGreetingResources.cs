/*
 * Supplies greeting texts from the string resources, plus the hours at which afternoon (12) and
 * evening (18) begin.
 */
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public class PersonalizedGreetingResources : IPersonalizedGreetingResources
    {
        public string MorningGreeting => PersonalizedGreetingStrings.GoodMorning;
        public string MorningGreetingWithFormattedName => PersonalizedGreetingStrings.GoodMorningFormatString;

        public string AfternoonGreeting => PersonalizedGreetingStrings.GoodAfternoon;
        public string AfternoonGreetingWithFormattedName => PersonalizedGreetingStrings.GoodAfternoonFormatString;

        public string EveningGreeting => PersonalizedGreetingStrings.GoodEvening;
        public string EveningGreetingWithFormattedName => PersonalizedGreetingStrings.GoodEveningFormatString;
        
        /// <summary>
        /// Compared with the local hour 0 to 23. The evening hour must stay above the afternoon
        /// hour, or the afternoon range becomes empty, because evening is tested first.
        /// </summary>
        private const int AfternoonStartHour = 12;

        private const int EveningStartHour = 18;

        public int AfternoonStartingHour => AfternoonStartHour;

        public int EveningStartingHour => EveningStartHour;
    }
}
