/*
 * Base record for one step of a conversation. The prompt and prompt type are fixed at
 * construction, while the context and the response stay settable.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Conversation
{
    [ExcludeFromCodeCoverage] // model
    public class UserInteraction
    {
        public string Context { get; set; }

        public string Prompt { get; }

        public PromptType PromptType { get; }

        /// <summary>
        /// The constructor does not set this, so it stays null until a response is assigned.
        /// </summary>
        public string Response { get; set; }

        public UserInteraction(
            string prompt,
            PromptType promptType,
            string context)
        {
            Context = context;
            Prompt = prompt;
            PromptType = promptType;
        }
    }
}
