/*
 * Chooses a morning, afternoon or evening greeting from the current local hour and inserts the
 * customer's name when one is given. The texts and boundary hours come from the injected
 * resources.
 */
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public class PersonalizedGreetingProvider : IPersonalizedGreetingProvider
    {
        private readonly IPersonalizedGreetingResources _resources;
        private readonly IDateTimeProvider _dateTimeProvider;

        public PersonalizedGreetingProvider(IPersonalizedGreetingResources resources, IDateTimeProvider dateTimeProvider)
        {
            _resources = resources;
            _dateTimeProvider = dateTimeProvider;
        }
        
        /// <summary>
        /// Evening is tested first, so each check needs only a lower bound. With boundaries of 12
        /// and 18, hours 18 to 23 are evening, 12 to 17 are afternoon and 0 to 11 are morning. Only
        /// whole hours count, so 17:59 is still afternoon.
        /// </summary>
        public string GetPersonalizedGreeting(string customerName = null)
        {
            string greeting;
            int currentHour = _dateTimeProvider.CurrentDateTimeLocal().TimeOfDay.Hours;

            if (IsItEvening(currentHour))
            {
                greeting = GetGreeting(_resources.EveningGreeting, _resources.EveningGreetingWithFormattedName, customerName);
            }
            else if (IsItAfternoon(currentHour))
            {
                greeting = GetGreeting(_resources.AfternoonGreeting, _resources.AfternoonGreetingWithFormattedName, customerName);
            }
            else
            {
                greeting = GetGreeting(_resources.MorningGreeting, _resources.MorningGreetingWithFormattedName, customerName);
            }

            return greeting;
        }

        private bool IsItEvening(int currentHour)
        {
            return currentHour >= _resources.EveningStartingHour;
        }

        private bool IsItAfternoon(int currentHour)
        {
            return currentHour >= _resources.AfternoonStartingHour;
        }

        /// <summary>
        /// A null, empty or whitespace name falls back to the bare greeting; otherwise the name
        /// fills the {0} placeholder of the personal variant.
        /// </summary>
        private string GetGreeting(string bareGreeting, string personalGreeting, string customerName)
        {
            return customerName.IsNotNullOrWhitespace() ? string.Format(personalGreeting, customerName) : bareGreeting;
        }
    }
}
