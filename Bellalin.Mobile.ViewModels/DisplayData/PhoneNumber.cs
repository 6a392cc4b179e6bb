/*
 * Identifies which phone number applies; an unset value defaults to ManagePolicy.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public enum PhoneNumber
    {
        ManagePolicy,
        OutstandingQuery,
        InArrears,
        Suspended
    }
}
