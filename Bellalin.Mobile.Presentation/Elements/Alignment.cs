/*
 * Start, End and Center, with four aliases. The lowercase left also equals Start.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    public enum Alignment
    {
        Start,
        End,
        Center,
        Left = Start,
        Right = End,
        Middle = Center,
        left = Left,
    }
}
