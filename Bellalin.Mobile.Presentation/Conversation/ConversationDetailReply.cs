/*
 * A conversation entry of kind UserReply, carrying the user's reply text as given.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Conversation
{
    [ExcludeFromCodeCoverage]
    public class ConversationDetailReply : ConversationDetail
    {
        public string Reply { get; }

        public ConversationDetailReply(string reply) : base(ConversationType.UserReply)
        {
            Reply = reply;
        }
    }
}
