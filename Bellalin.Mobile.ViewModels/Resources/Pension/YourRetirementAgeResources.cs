/*
 * Forwards the simpler retirement-age screen's header, three paragraphs and button text from
 * PensionStrings through IYourRetirementAgeResources, rereading each value on access.
 */
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class YourRetirementAgeResources : IYourRetirementAgeResources
    {
        public string HeaderText => PensionStrings.YourRetirementAgeHeaderText;

        /// <summary>
        /// Paragraphs are separate properties numbered in name only; their order on screen is set
        /// by the consumer.
        /// </summary>
        public string ParagraphText1 => PensionStrings.YourRetirementAgeParagraphText1;

        public string ParagraphText2 => PensionStrings.YourRetirementAgeParagraphText2;

        public string ParagraphText3 => PensionStrings.YourRetirementAgeParagraphText3;

        public string ButtonText => PensionStrings.YourRetirementAgeButtonText;
    }

}
