namespace Bellalin.Mobile.Presentation.Elements
{
    /// <summary>
    /// Margin sizes between elements, from none to the largest external spacing.
    /// </summary>
    public enum ElementMargin
    {
        None,
        Related,
        Internal,
        External,
        MediumExternal,
        LargeExternal,
        ExtraLargeExternal,
        ExtraExtraLargeExternal,
        ExtraSmall,
        Small,
        Medium,
        Standard,
        Large,
        ExtraLarge,
        EdgeToEdge,
        Normal = Standard,
        MediumLarge = Standard,
        Double = Large,
        XXLarge = EdgeToEdge,
        Margin = Standard,
        WideMargin = Large,
    }
}
