/*
 * Maps ElementTextStyle values to Android style resources. GetTextStyleResource looks the value up
 * in a fixed table and falls back to BodyText_Regular_Standard for any value missing from it.
 * Bullet is mapped to the same resource as Body, so the two look alike.
 */
using Bellalin.Mobile.Presentation.Elements;
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public static class ElementTextStyleProvider
    {
        private static readonly IDictionary<ElementTextStyle, int> TextStyles = new Dictionary<ElementTextStyle, int>
        {
            {ElementTextStyle.Title, Resource.Style.Heading3Text_SemiBold_Secondary},
            {ElementTextStyle.TitleBold, Resource.Style.Heading3Text_Bold_Secondary},
            {ElementTextStyle.Subtitle, Resource.Style.Heading4Text_SemiBold_Secondary},
            {ElementTextStyle.InstructionsHeading , Resource.Style.Heading5Text_Regular_Secondary},
            {ElementTextStyle.InstructionsHeadingBold , Resource.Style.Heading5Text_SemiBold_Secondary},
            {ElementTextStyle.Heading5Bold , Resource.Style.Heading5Text_Bold_Secondary},
            {ElementTextStyle.Body , Resource.Style.BodyText_Regular_Standard},
            {ElementTextStyle.BodyGray , Resource.Style.BodyText_Regular_Secondary},
            {ElementTextStyle.BodyError , Resource.Style.BodyText_Regular_Error},
            {ElementTextStyle.BodyBold , Resource.Style.BodyText_SemiBold_Standard},
            {ElementTextStyle.BodyBoldGray , Resource.Style.BodyText_SemiBold_Secondary},
            {ElementTextStyle.BodyBoldBrandError , Resource.Style.BodyText_SemiBold_BrandError},
            {ElementTextStyle.BodySmall , Resource.Style.BodySmallText_Regular_Standard},
            {ElementTextStyle.BodyErrorSmall , Resource.Style.InfoText_Error},
            {ElementTextStyle.BodySmallInverted , Resource.Style.BodySmallText_Regular_Inverted},
            {ElementTextStyle.BodySmallSemiBold , Resource.Style.BodySmallText_SemiBold_Standard},
            {ElementTextStyle.Bullet , Resource.Style.BodyText_Regular_Standard},
        };

        /// <summary>
        /// Never fails on an unknown style: TryGetValue misses fall through to the standard body
        /// style. For example, Body, Bullet and any unmapped value all return
        /// BodyText_Regular_Standard.
        /// </summary>
        public static int GetTextStyleResource(ElementTextStyle style)
        {
            if (TextStyles.TryGetValue(style, out var resource))
            { 
                return resource;
            }

            return Resource.Style.BodyText_Regular_Standard;
        }
    }
}
