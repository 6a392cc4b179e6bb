/*
 * Declares a controls model class with no properties or behaviour.
 */
namespace Bellalin.Mobile.Views.Droid.Mvx.Conversation
{
    public class ConversationViewControls
    {
    }
}
