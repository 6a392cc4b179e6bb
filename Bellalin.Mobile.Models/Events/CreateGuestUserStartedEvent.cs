/*
 * Empty class, neither sealed nor marked with the coverage exclusion attribute.
 */
namespace Bellalin.Mobile.Models.Events
{
    public class CreateGuestUserStartedEvent
    {
    }
}
