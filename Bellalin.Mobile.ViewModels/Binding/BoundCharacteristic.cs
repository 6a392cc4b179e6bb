/*
 * Names the aspect a binding drives: none, visibility, enablement or error message.
 */
namespace Bellalin.Mobile.ViewModels.Binding
{
    public enum BoundCharacteristic
    {
        None,
        Visibility,
        Enablement,
        ErrorMessage
    }
}
