/*
 * Named text styles for elements. The first block declares distinct styles, numbered from 0 in
 * declaration order up to R5 at 35. Every later name is an alias set equal to one of them,
 * directly or through another alias. Because aliases share numbers, a switch can use only one name
 * per value, Enum.ToString may return any name sharing a value, and default(ElementTextStyle) is
 * Heading3SemiBoldSecondary. The System import is there for the Obsolete attribute.
 */
using System;

namespace Bellalin.Mobile.Presentation.Elements
{
    /// <summary>
    /// Named text styles; each name gives heading or body size, weight and colour role.
    /// </summary>
    public enum ElementTextStyle
    {
        /// <summary>
        /// Value 0; adding a member above it would renumber every implicit value below.
        /// </summary>
        Heading3SemiBoldSecondary,

        Heading3BoldSecondary,

        Heading4SemiBoldSecondary,

        Heading5RegularSecondary,

        Heading5SemiBoldSecondary,

        Heading5BoldSecondary,

        BodyRegularStandard,

        BodyRegularSecondary,

        BodyRegularError,

        BodySemiBoldStandard,

        BodySemiBoldSecondary,

        BodySemiBoldError,
        
        BodySmallRegularStandard,

        BodySmallRegularError,

        BodySmallRegularInverted,

        BodySmallSemiBoldStandard,
        
        /// <summary>
        /// Kept so existing uses still compile; the attribute warns against new use.
        /// </summary>
        [Obsolete("BodyLargeCopy does not exist within the style guide and should not be used.")]
        BodyLargeCopy,

        /// <summary>
        /// Bullet is 17 because the obsolete BodyLargeCopy still holds 16. Deleting that member
        /// would move Bullet through R5 down by one, which matters wherever these values are kept
        /// as numbers.
        /// </summary>
        Bullet,

        Caption,

        SmallBody,

        ValueBaseBoldSmall,

        ExtraSmallText,

        SmallLightText,

        MediumText,

        MediumLightText,
        /// <summary>
        /// Footer through SubheadlineMedium have no blank lines between them but are still distinct
        /// base styles, 25 to 29.
        /// </summary>
        Footer,
        FootnoteLargeMedium,
        LargeLight,
        MediumSecondary,
        SubheadlineMedium,

        Body10,

        Button2,


        StrapLine,

        Link,

        PhoneNumberPrimary,

        /// <summary>
        /// Last distinct style, value 35. A new distinct style belongs after it, since an
        /// uninitialized member placed among the aliases would take the previous alias's value plus
        /// one and duplicate a base style.
        /// </summary>
        R5,

        /// <summary>
        /// Title is the first alias and equals 0. Each alias has an initializer, so none adds a new
        /// value.
        /// </summary>
        Title = Heading3SemiBoldSecondary,

        TitleBold = Heading3BoldSecondary,

        Subtitle = Heading4SemiBoldSecondary,

        InstructionsHeading = Heading5RegularSecondary,

        InstructionsHeadingBold = Heading5SemiBoldSecondary,

        Heading5Bold = Heading5BoldSecondary,

        Body = BodyRegularStandard,

        BodyGray = BodyRegularSecondary,

        BodyError = BodyRegularError,

        BodyBold = BodySemiBoldStandard,

        BodyBoldGray = BodySemiBoldSecondary,

        BodyBoldBrandError = BodySemiBoldError,

        BodySmall = BodySmallRegularStandard,

        BodyErrorSmall = BodySmallRegularError,

        BodySmallInverted = BodySmallRegularInverted,

        BodySmallSemiBold = BodySmallSemiBoldStandard,
        /// <summary>
        /// MediumLight points to MediumLightText, 24, outside the heading and body groups.
        /// </summary>
        MediumLight = MediumLightText,

        H1 = Heading3BoldSecondary,

        Heading1 = Heading3BoldSecondary,

        TitleLarge = Heading3BoldSecondary,

        ScreenHeader = Heading3BoldSecondary,

        Header = Heading3SemiBoldSecondary,

        Heading = Heading3SemiBoldSecondary,

        Heading2 = Heading3SemiBoldSecondary,

        HeadlineTwo = Heading3SemiBoldSecondary,

        Heading3 = Heading3SemiBoldSecondary,

        Subheading = Heading4SemiBoldSecondary,

        Subhead = Heading4SemiBoldSecondary,

        SmallHeading = Heading4SemiBoldSecondary,

        SmallTitle = Heading4SemiBoldSecondary,

        Gamma = Heading4SemiBoldSecondary,

        Heading5 = Heading5SemiBoldSecondary,

        H5 = Heading5SemiBoldSecondary,

        Header5 = Heading5SemiBoldSecondary,

        Delta = Heading5SemiBoldSecondary,

        H6 = Heading5RegularSecondary,

        BodySeparatorHeading = Heading5BoldSecondary,

        BodyText = BodyRegularStandard,

        BodyOne = BodyRegularStandard,

        Paragraph2 = BodyRegularStandard,

        Paragraph3 = BodyRegularStandard,

        TextM = BodyRegularStandard,

        NormalBlack = BodyRegularStandard,

        Primary16Black1Left = BodyRegularStandard,

        TextInputField = BodyRegularStandard,

        LightUnderlinePurpleLink = BodyRegularStandard,

        Width = BodyRegularStandard,

        BodyGrey = BodyRegularSecondary,

        Primary16Grey4Left = BodyRegularSecondary,

        ActionMain = BodySemiBoldStandard,

        LinkTextBold = BodySemiBoldStandard,

        Paragraph4 = BodySmallRegularStandard,

        TextS = BodySmallRegularStandard,

        Small = BodySmallRegularStandard,

        SmallBlack = BodySmallRegularStandard,

        InlineSmallContent = BodySmallRegularStandard,

        Label1 = BodySmallRegularStandard,

        Copyright = BodySmallRegularStandard,

        Italic = BodySmallRegularStandard,

        /// <summary>
        /// SmallTextGrey aliases SmallLightText, 22, not one of the BodySmall styles.
        /// </summary>
        SmallTextGrey = SmallLightText,




        /// <summary>
        /// Aliases from here go through other aliases; TitleH1 resolves through Title to
        /// Heading3SemiBoldSecondary, so it is 0.
        /// </summary>
        TitleH1 = Title,

        PageTitle = Title,

        BigHeading = Title,

        Headline = Title,

        PrimaryTitle1 = Title,

        NavigationBarTitle1 = Title,

        SectionTitle = Title,

        Elephant32 = Title,

        BodyChartTitle1Value = Title,

        /// <summary>
        /// Heading4 resolves through Subtitle to 2, the same value as H4 and SubHeading below.
        /// </summary>
        Heading4 = Subtitle,


        SubTitle = Subtitle,

        PrimarySubtitle1 = Subtitle,

        PrimarySubtitle2 = Subtitle,

        ListItemTitle = Subtitle,

        BodyChartTitle1 = Subtitle,

        /// <summary>
        /// Body1Regular, Body2, BodyContentPrimary, ListItemBody and SectionDescription all resolve
        /// through Body to 6.
        /// </summary>
        Body1Regular = Body,

        Body2 = Body,


        BodyContentPrimary = Body,

        ListItemBody = Body,

        SectionDescription = Body,

        /// <summary>
        /// These go through BodyGray to BodyRegularSecondary, 7.
        /// </summary>
        BodyContentSecondary = BodyGray,

        BodyRegularSubtle = BodyGray,

        BodySubtext = BodyGray,

        SubBodyDoc = BodyGray,

        SubText = BodyGray,

        Body1MediumGrey = BodyGray,

        /// <summary>
        /// These resolve through BodyBold to BodySemiBoldStandard, 9, so all of them equal
        /// ActionMain.
        /// </summary>
        Body1Bold = BodyBold,

        Bold = BodyBold,

        BoldText = BodyBold,

        BaseBold = BodyBold,

        BodyTextBlack = BodyBold,

        TextBoldAccentColorBold = BodyBold,

        BaseBoldAccent = BodyBold,

        Button = BodyBold,

        SecondaryButtonRegularLargeNarrow = BodyBold,


        /// <summary>
        /// These resolve through BodySmall to BodySmallRegularStandard, 12.
        /// </summary>
        SmallText = BodySmall,

        RegularSmall = BodySmall,

        BodyDetailsFootnoteLight = BodySmall,

        TextAccentColorRegularSmall = BodySmall,

        Additional = BodySmall,

        TextBoldAccentColorBoldSmall = BodySmallSemiBold,

        ErrorSmall = BodyErrorSmall,

        RegularSmallRed = BodyErrorSmall,

        /// <summary>
        /// ErrorMedium resolves through BodyError to 8, while ErrorSmall above resolves to 13, the
        /// small error style.
        /// </summary>
        ErrorMedium = BodyError,
        /// <summary>
        /// The remaining aliases name base styles directly, without a chain.
        /// </summary>
        AlertTitle = Heading4SemiBoldSecondary,
        Base = BodyRegularStandard,
        BodyCopy = BodyRegularStandard,
        BodyPurple = BodyRegularStandard,
        Bodylrg = BodyRegularStandard,
        ButtonPrimary = BodySemiBoldStandard,
        ButtonSmall = BodySmallSemiBoldStandard,
        DataEntryLabel = BodySemiBoldStandard,
        Error = BodyRegularError,
        ErrorMessage = BodySmallRegularError,
        H4 = Heading4SemiBoldSecondary,
        HeadingLevelThree = Heading3SemiBoldSecondary,
        HeadingTwo = Heading3SemiBoldSecondary,
        HighlightPositive = BodySemiBoldStandard,
        Information = BodySmallRegularStandard,
        InputFieldError = BodySmallRegularError,
        InputFieldLabel = BodySmallRegularStandard,
        /// <summary>
        /// Medium is 23 and MediumLight is 24, so the two are different styles.
        /// </summary>
        Medium = MediumText,
        PageSubSubHeading = Heading5SemiBoldSecondary,
        Paragraph = BodyRegularStandard,
        PrimaryTitle = Heading3SemiBoldSecondary,
        ProductTitle = Heading3SemiBoldSecondary,
        SectionHeader3 = Heading3SemiBoldSecondary,
        SectionHeader5 = Heading5SemiBoldSecondary,
        SectionHeader6 = Heading5RegularSecondary,
        SmallBlackBodyTextPrimary = BodySmallRegularStandard,
        SmallBoldBlackBodyTextPrimary = BodySmallSemiBoldStandard,
        SmallDeepBlackSubHeading = BodySmallSemiBoldStandard,
        SubHeading = Heading4SemiBoldSecondary,
        Header2 = Heading3SemiBoldSecondary,
        H2StandardHeading = Heading3SemiBoldSecondary,
        BodyBaluginePrimary = BodyRegularStandard,
    }
}
