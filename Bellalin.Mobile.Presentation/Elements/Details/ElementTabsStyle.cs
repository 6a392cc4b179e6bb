/*
 * Tab styles. Detail is zero and so the default.
 */
namespace Bellalin.Mobile.Presentation.Elements.Details
{
    public enum ElementTabsStyle
    {
        Detail,
        Filter,
        None,
        STCKTBS02,
    }
}
