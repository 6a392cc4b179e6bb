/*
 * Supplies the text of the guidance call booking screen to view models through
 * IBookGuidanceCallResources. Every property reads its PensionStrings entry on each get, and
 * nothing is cached here.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public sealed class BookGuidanceCallResources : IBookGuidanceCallResources
    {
        public string MainText => PensionStrings.BookGuidanceCallMainText;

        public string TickOneText => PensionStrings.BookGuidanceCallTickOneText;

        public string TickTwoText => PensionStrings.BookGuidanceCallTickTwoText;

        public string TickThreeText => PensionStrings.BookGuidanceCallTickThreeText;

        public string HintText => PensionStrings.BookGuidanceCallHintText;

        public string ButtonText => PensionStrings.BookGuidanceCallButtonText;
    }
}
