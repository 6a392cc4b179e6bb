/*
 * Four margin values (start, end, top, bottom), fixed by the constructor and only readable
 * afterwards.
 */
namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public sealed class ElementBasedItemMargins
    {
        public int MarginStart { get; }

        public int MarginEnd { get; }

        public int MarginTop { get; }

        public int MarginBottom { get; }

        public ElementBasedItemMargins(int marginStart, int marginEnd, int marginTop, int marginBottom)
        {
            MarginStart = marginStart;
            MarginEnd = marginEnd;
            MarginTop = marginTop;
            MarginBottom = marginBottom;
        }
    }
}
