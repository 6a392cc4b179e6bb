/*
 * Card icons. FundDown shares ArrowDown's value.
 */
namespace Bellalin.Mobile.Presentation.Elements.Details
{
    public enum TitleValueCardIconType
    {
        None,
        ArrowUp,
        ArrowDown,
        CrownArrow,
        FundDown = ArrowDown,
    }
}
