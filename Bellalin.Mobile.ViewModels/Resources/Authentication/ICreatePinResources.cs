/*
 * Create PIN screen text: a title, a reset label, and messages for unmet criteria or mismatched
 * PINs.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public interface ICreatePinResources
    {
        string CreatePinTitle { get; }
        string PinCriteriaNotMetMessage { get; }
        string ResetPin { get; }
        string NonMatchingPinsMessage { get; }
    }
}
