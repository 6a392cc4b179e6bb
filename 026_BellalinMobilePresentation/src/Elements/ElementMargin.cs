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
        L = Large,
        XLarge = ExtraLarge,
        MarginNone = None,
        Tiny = ExtraSmall,
        Xs = ExtraSmall,
        S100 = ExtraSmall,
        MarginSmall = Small,
        Beta = Small,
        S200 = Small,
        MarginMedium = Medium,
        M = Medium,
        Gamma = Medium,
        S300 = Medium,
        NormalMargin = Medium,
        Size1 = Medium,
        Delta = Standard,
        MarginLarge = Large,
        HeadingMargin = Large,
        Size2 = Large,
        Size3 = ExtraLarge,
        XXLarge = EdgeToEdge,
        Huge = EdgeToEdge,
        Bottom = External,
    }
}
