using System;

namespace Bellalin.Mobile.Presentation.Elements
{
    /// <summary>
    /// Named text styles; each name gives heading or body size, weight and colour role.
    /// </summary>
    public enum ElementTextStyle
    {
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

        Bullet,

        Caption,

        SmallBody,

        ValueBaseBoldSmall,

        ExtraSmallText,

        SmallLightText,

        MediumText,

        MediumLightText,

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
        AlertTitle = Heading4SemiBoldSecondary,
        Base = BodyRegularStandard,
        Body2 = BodyRegularStandard,
        BodyContentPrimary = BodyRegularStandard,
        BodyCopy = BodyRegularStandard,
        BodyPurple = BodyRegularStandard,
        Bodylrg = BodyRegularStandard,
        Button = BodySemiBoldStandard,
        ButtonPrimary = BodySemiBoldStandard,
        ButtonSmall = BodySmallSemiBoldStandard,
        DataEntryLabel = BodySemiBoldStandard,
        Error = BodyRegularError,
        ErrorMessage = BodySmallRegularError,
        H4 = Heading4SemiBoldSecondary,
        Header = Heading3SemiBoldSecondary,
        Heading = Heading3SemiBoldSecondary,
        HeadingLevelThree = Heading3SemiBoldSecondary,
        HeadingTwo = Heading3SemiBoldSecondary,
        HighlightPositive = BodySemiBoldStandard,
        Information = BodySmallRegularStandard,
        InputFieldError = BodySmallRegularError,
        InputFieldLabel = BodySmallRegularStandard,
        Medium = MediumText,
        PageSubSubHeading = Heading5SemiBoldSecondary,
        Paragraph = BodyRegularStandard,
        Primary16Black1Left = BodyRegularStandard,
        Primary16Grey4Left = BodyRegularSecondary,
        PrimaryTitle = Heading3SemiBoldSecondary,
        PrimaryTitle1 = Heading3SemiBoldSecondary,
        ProductTitle = Heading3SemiBoldSecondary,
        SectionHeader3 = Heading3SemiBoldSecondary,
        SectionHeader5 = Heading5SemiBoldSecondary,
        SectionHeader6 = Heading5RegularSecondary,
        Small = BodySmallRegularStandard,
        SmallBlackBodyTextPrimary = BodySmallRegularStandard,
        SmallBoldBlackBodyTextPrimary = BodySmallSemiBoldStandard,
        SmallDeepBlackSubHeading = BodySmallSemiBoldStandard,
        SubHeading = Heading4SemiBoldSecondary,
        SubTitle = Heading4SemiBoldSecondary,
        Header2 = Heading3SemiBoldSecondary,
        H2StandardHeading = Heading3SemiBoldSecondary,
        BodyBaluginePrimary = BodyRegularStandard,
    }
}
