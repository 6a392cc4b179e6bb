/*
 * Holds an options row of a conversation: Bind stores the ConversationDetailOptions, and the
 * button handler passes the tapped button's text to that detail's SelectionAction.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Conversation;
using System;

namespace Bellalin.Mobile.Views.Droid.Mvx.Conversation;

public class ConversationUserOptionsViewHolder : RecyclerView.ViewHolder
{
    private readonly LinearLayout _buttonContainer;
    private ConversationDetailOptions _options;

    public ConversationUserOptionsViewHolder(View view)
        : base(view)
    {
        _buttonContainer = (LinearLayout)view.FindViewById(Resource.Id.ButtonOptions);
    }

    public void Bind(ConversationDetailOptions options)
        => _options = options;


    /// <summary>
    /// The sender must be a Button and Bind must have run first, or the cast or the call on
    /// _options throws.
    /// </summary>
    private void ButtonOption_TouchUpInside(object sender, EventArgs e)
        => _options.SelectionAction.Invoke(((Button)sender).Text);
}
