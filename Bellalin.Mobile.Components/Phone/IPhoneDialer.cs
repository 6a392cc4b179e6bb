/*
 * Dials a number and reports whether the device can place calls.
 */
namespace Bellalin.Mobile.Components.Phone
{
    public interface IPhoneDialer
    {
        bool DialNumber(string phoneNumber);

        bool CanMakeCalls();
    }
}
