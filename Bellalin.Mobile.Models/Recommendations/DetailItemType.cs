namespace Bellalin.Mobile.Models.Recommendations
{
    /// <summary>
    /// How one item of a detail page is shown.
    /// </summary>
    public enum DetailItemType
    {
        ParagraphWithHeader,
        ParagraphWithoutHeader,
        ParagraphWithLink,
        Bullet,
        PositiveTick,
        TickPositive,
        TickCover,
        CoverOption
    }
}
