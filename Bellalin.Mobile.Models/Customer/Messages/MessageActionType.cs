/*
 * Actions a message can trigger, defaulting to Unknown.
 */
namespace Bellalin.Mobile.Models.Customer.Messages
{
    public enum MessageActionType
    {
        Unknown,
        WebUnauthenticated,
        WebAuthenticated,
        AppJourney,
        WebWithDataExchange,
        AppPhoneDialer
    }
}
