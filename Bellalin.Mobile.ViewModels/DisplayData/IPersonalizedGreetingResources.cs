/*
 * Exposes two starting hours and six greeting strings: a plain variant and a formatted-name
 * variant for each of morning, afternoon and evening.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface IPersonalizedGreetingResources
    {
        int AfternoonStartingHour { get; }
        int EveningStartingHour { get; }
        string MorningGreeting { get; }
        string MorningGreetingWithFormattedName { get; }
        string AfternoonGreeting { get; }
        string AfternoonGreetingWithFormattedName { get; }
        string EveningGreeting { get; }
        string EveningGreetingWithFormattedName { get; }
    }
}
