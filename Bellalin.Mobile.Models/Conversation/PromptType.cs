/*
 * Kinds of conversation prompt; String is zero, the default.
 */
namespace Bellalin.Mobile.Models.Conversation
{
    public enum PromptType
    {
        String,
        Date,
        LimitedSelection
    }
}
