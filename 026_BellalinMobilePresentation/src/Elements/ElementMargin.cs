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
        Zero = None,
        One = Related,
        Two = Internal,
        Three = External,
        Four = MediumExternal,
        Tiny = ExtraSmall,
        XSmall = ExtraSmall,
        Half = ExtraSmall,
        SmallMedMargin = Medium,
        Normal = Standard,
        Regular = Standard,
        MediumLarge = Standard,
        LargeMargin = Large,
        Extended = Large,
        XLarge = ExtraLarge,
        XXLarge = EdgeToEdge,
    }
}
