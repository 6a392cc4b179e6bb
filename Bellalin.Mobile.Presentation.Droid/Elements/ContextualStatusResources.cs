/*
 * Immutable pair of Android resource identifiers, one for an icon and one for a color, set once at
 * construction.
 */
namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public sealed class ContextualStatusResources
    {
        public int IconResource { get; }
        public int ColorResource { get; }

        public ContextualStatusResources(int iconResource, int colorResource)
        {
            IconResource = iconResource;
            ColorResource = colorResource;
        }
    }
}
