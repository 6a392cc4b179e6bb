/*
 * A base class for conversation entries that records the kind of entry. Subclasses pass their
 * fixed kind through this constructor.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Conversation
{
    [ExcludeFromCodeCoverage]
    public class ConversationDetail
    {
        public ConversationType ItemType { get; }

        public ConversationDetail(ConversationType type)
        {
            ItemType = type;
        }
    }

    /// <summary>
    /// Unknown is zero, so it is the value of any unset field.
    /// </summary>
    public enum ConversationType
    {
        Unknown,
        Prompt,
        Options,
        Busy,
        UserReply
    }
}
