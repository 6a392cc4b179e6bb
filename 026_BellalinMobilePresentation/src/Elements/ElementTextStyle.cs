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
        AlertTitle = Subtitle,
        Base = Body,
        Body2 = Body,
        BodyContentPrimary = Body,
        BodyCopy = Body,
        BodyPurple = Body,
        Bodylrg = Body,
        Button = BodyBold,
        ButtonPrimary = BodyBold,
        ButtonSmall = BodySmallSemiBold,
        DataEntryLabel = BodyBold,
        Error = BodyError,
        ErrorMessage = BodyErrorSmall,
        H4 = Subtitle,
        Header = Title,
        Heading = Title,
        HeadingLevelThree = Title,
        HeadingTwo = Title,
        HighlightPositive = BodyBold,
        Information = BodySmall,
        InputFieldError = BodyErrorSmall,
        InputFieldLabel = BodySmall,
        Medium = MediumText,
        PageSubSubHeading = InstructionsHeadingBold,
        Paragraph = Body,
        Primary16Black1Left = Body,
        Primary16Grey4Left = BodyGray,
        PrimaryTitle = Title,
        PrimaryTitle1 = Title,
        ProductTitle = Title,
        SectionHeader3 = Title,
        SectionHeader5 = InstructionsHeadingBold,
        SectionHeader6 = InstructionsHeading,
        Small = BodySmall,
        SmallBlackBodyTextPrimary = BodySmall,
        SmallBoldBlackBodyTextPrimary = BodySmallSemiBold,
        SmallDeepBlackSubHeading = BodySmallSemiBold,
        SubHeading = Subtitle,
        SubTitle = Subtitle,
        Header2 = Title,
        H2StandardHeading = Title,
        BodyBaluginePrimary = Body,
    }
}
