/*
 * Score colors. Success, Warning and Error alias Green, Amber and Red.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    public enum ScoreStatus
    {
        Green,
        Amber,
        Red,
        Success = Green,
        Warning = Amber,
        Error = Red
    }
}
