/*
 * Selectable list item styles. Default is zero.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    public enum SelectableListItemStyle
    {
        Default,
        Tertiary,
        Minimal,
        Chevron,
    }
}
