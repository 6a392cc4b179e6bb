/*
 * Product commands defaulting to Unknown; Abandon, Persist and Speculate alias the speculation
 * commands.
 */
namespace Bellalin.Mobile.Models.Quotes
{
    public enum QuoteJourneyProductCommandType
    {
        Unknown,
        AllUnderwritingQuestionsSeen,
        BeginSpeculation,
        AbandonSpeculation,
        PersistSpeculation,
        Complete,
        DoNothing,
        Abandon = AbandonSpeculation,
        Persist = PersistSpeculation,
        Speculate = BeginSpeculation
    }
}
