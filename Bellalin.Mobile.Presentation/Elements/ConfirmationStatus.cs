/*
 * Confirmation states. Selected and Approval equal Confirmed, and Undetermined equals Default.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    public enum ConfirmationStatus
    {
        Default,
        Bullet,
        Confirmed,
        Denied,
        Selected = Confirmed,
        Undetermined = Default,
        Approval = Confirmed,
    }
}
