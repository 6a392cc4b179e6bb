/*
 * Classifies buffer section items; Unknown is the zero member and is therefore the default value.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    public enum BufferSectionItemType
    {
        Unknown,
        Bullet,
        ParagraphWithHeader,
        ParagraphWithoutHeader,
        ParagraphWithLink,
        PositiveTick,
        CoverOption
    }
}
