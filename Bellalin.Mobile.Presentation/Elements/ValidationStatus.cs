/*
 * Validation states. Unknown is zero, so it is the unset state.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    public enum ValidationStatus
    {
        Unknown,
        Valid,
        Invalid
    }
}
