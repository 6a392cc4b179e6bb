/*
 * A conversation entry of kind Prompt, carrying the prompt text shown to the user.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Conversation
{
    [ExcludeFromCodeCoverage]
    public class ConversationDetailPrompt : ConversationDetail
    {
        public string UserPrompt { get; }

        public ConversationDetailPrompt(string prompt) : base(ConversationType.Prompt)
        {
            UserPrompt = prompt;
        }
    }
}
