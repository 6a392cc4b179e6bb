/*
 * Where messages come from; Messages is zero and the default.
 */
namespace Bellalin.Mobile.Models.Customer.Messages
{
    public enum MessageRetrievalSourceType
    {
        Messages,
        NewBusinessQuotes,
        Policy,
        Cache,
        Local,
        Platform
    }
}
