/*
 * Remote journey statuses with Unknown at zero, all distinct values with no aliases, numbered in
 * declaration order.
 */
namespace Bellalin.Mobile.Models.Quotes
{
    public enum QuoteJourneyRemoteStatus
    {
        Unknown,
        InformationGathering,
        ProcessingGatheredInformation,
        ReadyForHandover,
        HandingOver,
        HandedOver,
        Failed,
        Referred,
        Declined,
        Terminated,
        Disabled,
        AbandonInterruption,
        /// <summary>
        /// Active is 12, so any member added before it renumbers those after.
        /// </summary>
        Active,
        BeginInterruption,
        Cancelled,
        Completed,
        ContinueInterruption,
        Created,
        Idle,
        InProgress,
        Initiation,
        PersistInterruption,
        Suspended
    }
}
