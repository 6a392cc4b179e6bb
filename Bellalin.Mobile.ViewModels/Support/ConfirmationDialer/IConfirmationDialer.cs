/*
 * Declares a dialer that takes a call model, and a three-value result enum whose default value, 0,
 * is Failed.
 */
namespace Bellalin.Mobile.ViewModels.Support.ConfirmationDialer
{
    public enum ConfirmationDialerResult
    {
        Failed,
        Canceled,
        Success
    }

    public interface IConfirmationDialer
    {
        void Dial(ConfirmationDialerCallModel dialerCallModel);
    }
}
