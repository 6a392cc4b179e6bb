namespace Bellalin.Mobile.Presentation.Models
{
    /// <summary>
    /// The typeface of element text: a weight of the app font, upright or italic. The names that
    /// screens use for a role (Body, Large, TableDivider, ...) stand for the weight of that role.
    /// </summary>
    public enum FontStyle
    {
        ExtraLightRegular,
        ExtraLightItalic,
        LightRegular,
        LightItalic,
        Regular,
        Italic,
        SemiboldRegular,
        SemiboldItalic,
        BoldRegular,
        BoldItalic,
        BlackRegular,
        BlackItalic,

        Active = Regular,
        Body = Regular,
        Body2 = Regular,
        BodyAlbertRegular = Regular,
        BodyRegular = Regular,
        Callout = Regular,
        Copy14Regular = Regular,
        DinPro_Regular = Regular,
        Large = Regular,
        Medium = Regular,
        RegularSmall = Regular,
        Section = Regular,
        Subsection = Regular,
        TableDivider = Regular,
        Tertiary = Regular,
        XSmall = Regular,

        DinPro_Medium = SemiboldRegular,
        SemiBold = SemiboldRegular,
        XLargeSemiBold = SemiboldRegular,

        BodyBold = BoldRegular,
        BoldBody = BoldRegular,
        BoldSmall = BoldRegular,
        DinPro_Bold = BoldRegular,
        HeadlineBold = BoldRegular,
        HelveticaMediumBold = BoldRegular,
        LargeBold = BoldRegular,
        TitleBold = BoldRegular,

        DinPro_Black = BlackRegular
    }
}
