/*
 * Implements ICreatePinResources by returning the CreatePinStringResources entry of the same name
 * on every read, keeping no state. The mismatch and unmet-criteria messages are separate entries.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    /// <summary>
    /// Texts of the PIN creation screen.
    /// </summary>
    public class CreatePinResources : ICreatePinResources
    {
        public string CreatePinTitle => CreatePinStringResources.CreatePinTitle;

        public string PinCriteriaNotMetMessage => CreatePinStringResources.PinCriteriaNotMetMessage;

        public string ResetPin => CreatePinStringResources.ResetPin;

        public string NonMatchingPinsMessage => CreatePinStringResources.NonMatchingPinsMessage;
    }
}
