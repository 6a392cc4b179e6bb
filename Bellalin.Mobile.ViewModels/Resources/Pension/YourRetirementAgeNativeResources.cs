/*
 * Feeds the native retirement-age screen its text through IYourRetirementAgeNativeResources,
 * forwarding every property to a PensionStrings member whose name adds a YourRetirementAgeNative
 * prefix. Getters reread their source on each access and keep no state. Nothing here formats,
 * joins or chooses between texts; the Format properties are returned as raw format strings.
 */
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class YourRetirementAgeNativeResources : IYourRetirementAgeNativeResources
    {
        public string HeaderTextFormat => PensionStrings.YourRetirementAgeNativeHeaderTextFormat;

        public string HeaderAgeFormat => PensionStrings.YourRetirementAgeNativeHeaderAgeFormat;

        /// <summary>
        /// Each rights type has a short label and a separate description property; pairing them on
        /// screen is up to the consumer.
        /// </summary>
        public string NprFprHeaderText => PensionStrings.YourRetirementAgeNativeNprFprHeaderText;

        public string NonProtectedRightsText => PensionStrings.YourRetirementAgeNativeNonProtectedRightsText;

        public string NonProtectedRightsDescriptionText => PensionStrings.YourRetirementAgeNativeNonProtectedRightsDescriptionText;

        public string FormerProtectedRightsText => PensionStrings.YourRetirementAgeNativeFormerProtectedRightsText;

        public string FormerProtectedRightsDescriptionText => PensionStrings.YourRetirementAgeNativeFormerProtectedRightsDescriptionText;

        public string ProtectedRightsFormat => PensionStrings.YourRetirementAgeNativeProtectedRightsFormat;

        /// <summary>
        /// Four numbered sections each have a title and a body; only section four adds separate
        /// link text.
        /// </summary>
        public string Section1Title => PensionStrings.YourRetirementAgeNativeSection1Title;

        public string Section1Body => PensionStrings.YourRetirementAgeNativeSection1Body;

        public string Section2Title => PensionStrings.YourRetirementAgeNativeSection2Title;

        public string Section2Body => PensionStrings.YourRetirementAgeNativeSection2Body;

        public string Section3Title => PensionStrings.YourRetirementAgeNativeSection3Title;

        public string Section3Body => PensionStrings.YourRetirementAgeNativeSection3Body;

        public string Section4Title => PensionStrings.YourRetirementAgeNativeSection4Title;

        public string Section4Body => PensionStrings.YourRetirementAgeNativeSection4Body;

        public string Section4BodyLinkText => PensionStrings.YourRetirementAgeNativeSection4BodyLinkText;

        /// <summary>
        /// The popup body is split into a plain Part1 text and a Part2 format string, plus two
        /// separate texts whose placement within the popup is decided by the consumer.
        /// </summary>
        public string RetirementInformationPopupTitle => PensionStrings.YourRetirementAgeNativeRetirementInformationPopupTitle;

        public string RetirementInformationPopupBodyPart1Text => PensionStrings.YourRetirementAgeNativeRetirementInformationPopupBodyPart1Text;

        public string RetirementInformationPopupBodyPart2Format => PensionStrings.YourRetirementAgeNativeRetirementInformationPopupBodyPart2Format;

        public string RetirementInformationPopupRetirementForecasterText => PensionStrings.YourRetirementAgeNativeRetirementInformationPopupRetirementForecasterText;

        public string RetirementInformationPopupRetirementPlannerText => PensionStrings.YourRetirementAgeNativeRetirementInformationPopupRetirementPlannerText;

        /// <summary>
        /// This ButtonText is independent of YourRetirementAgeResources.ButtonText, which reads a
        /// different PensionStrings member.
        /// </summary>
        public string ButtonText => PensionStrings.YourRetirementAgeNativeButtonText;
    }
}
