/*
 * List input styles. GreyPlaceholderText and Default both equal List.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    public enum ElementListInputStyle
    {
        List,
        HorizontalButtons,
        VerticalButtons,
        ButtonList,
        GreyPlaceholderText = List,
        Default = List,
    }
}
