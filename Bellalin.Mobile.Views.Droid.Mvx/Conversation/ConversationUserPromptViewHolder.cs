/*
 * Holds a conversation prompt row whose TextView is looked up once in the constructor and shows
 * the detail's UserPrompt each time Bind runs.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Conversation;

namespace Bellalin.Mobile.Views.Droid.Mvx.Conversation;

public class ConversationUserPromptViewHolder : RecyclerView.ViewHolder
{
    private readonly TextView _message;

    public ConversationUserPromptViewHolder(View view)
        : base(view)
        => _message = view.FindViewById<TextView>(Resource.Id.LabelViewConversationPrompt);


    public void Bind(ConversationDetailPrompt detail)
        => _message.Text = detail.UserPrompt;
}
