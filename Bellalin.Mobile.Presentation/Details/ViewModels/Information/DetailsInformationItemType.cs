/*
 * The layout kinds of an information item. Value is zero and so the default.
 */
namespace Bellalin.Mobile.Presentation.Details.ViewModels.Information
{
    public enum DetailsInformationItemType
    {
        Value,
        TitleAndValue,
        TitleAndTwoValues,
        ExpandableText,
        TwoTitlesTwoValues,
        ClickableInformationSection,
        ClickableInformationWithLink
    }
}
