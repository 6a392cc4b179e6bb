/*
 * Declares a greeting provider; customerName defaults to null when omitted.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface IPersonalizedGreetingProvider
    {
        string GetPersonalizedGreeting(string customerName = null);
    }
}
