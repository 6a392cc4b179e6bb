/*
 * Classifies buffer user actions; an unset value defaults to Unknown.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    public enum BufferUserActionType
    {
        Unknown,
        Primary,
        Secondary,
        Call
    }
}
