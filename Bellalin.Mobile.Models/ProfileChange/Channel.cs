/*
 * Change channels; Unknown aliases None, the zero default.
 */
namespace Bellalin.Mobile.Models.ProfileChange
{
    public enum Channel
    {
        None,
        Web,
        App,
        Unknown = None
    }
}
