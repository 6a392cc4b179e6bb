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
        Footer,
        FootnoteLargeMedium,
        LargeLight,
        MediumSecondary,
        SubheadlineMedium,

        Body10,

        Button2,

        Header,

        StrapLine,

        Link,

        PhoneNumberPrimary,

        R5,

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
        MediumLight = MediumLightText,
    }
}
