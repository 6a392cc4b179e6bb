/*
 * Sync state of the stored content: Loading during a fetch, then Available or Unavailable.
 */
namespace Midlife.Core.Behaviors.Content
{
    public enum MidlifeContentRetrievalState
    {
        Unavailable,
        Available,
        Loading
    }
}
