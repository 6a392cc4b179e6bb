/*
 * Drives a RecyclerView of conversation entries kept in an in-memory list that grows only through
 * AddToConversation. GetItemViewType turns each entry's ItemType into an int. OnCreateViewHolder
 * uses the prompt layout for type 1 and the options layout for any other value. OnBindViewHolder
 * then casts the entry to match the holder and animates the row.
 */
using Android.Content;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Conversation;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;
using EAnimation = Android.Resource.Animation;

namespace Bellalin.Mobile.Views.Droid.Mvx.Conversation;

public class ConversationAdapter : RecyclerView.Adapter
{
    private readonly IList<ConversationDetail> _conversation = new List<ConversationDetail>();

    private int _lastPosition;

    public override int ItemCount => _conversation.Count;

    private readonly Context _context;

    public ConversationAdapter(Context context)
        => _context = context;


    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        ConversationDetail conversationDetail = _conversation[position];

        // The cast follows the holder type, so an entry whose ItemType is 1 must be a
        // ConversationDetailPrompt and any other entry must be a ConversationDetailOptions, or the
        // cast throws InvalidCastException.
        if (holder is ConversationUserPromptViewHolder)
        {
            ConversationUserPromptViewHolder userPromptHolder = (ConversationUserPromptViewHolder)holder;
            userPromptHolder.Bind(((ConversationDetailPrompt)conversationDetail));
        }
        else if (holder is ConversationUserOptionsViewHolder)
        {
            ConversationUserOptionsViewHolder userPromptHolder = (ConversationUserOptionsViewHolder)holder;
            userPromptHolder.Bind(((ConversationDetailOptions)conversationDetail));
        }

        // Runs on every bind, so rows that are bound again, including after NotifyDataSetChanged,
        // play their animation again.
        SetAnimation(holder.ItemView, position);
    }


    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        RecyclerView.ViewHolder viewHolder;
        // Layouts are inflated with attachToRoot false because the RecyclerView adds each row view
        // itself.
        if (viewType == 1)
        {
            View view = LayoutInflater.From(_context).Inflate(Resource.Layout.conversation_prompt_view_holder, parent, false);
            viewHolder = new ConversationUserPromptViewHolder(view);
        }
        else
        {
            View view = LayoutInflater.From(_context).Inflate(Resource.Layout.conversation_option_view_holder, parent, false);
            viewHolder = new ConversationUserOptionsViewHolder(view);
        }

        return viewHolder;
    }


    public override int GetItemViewType(int position)
        => ((int)_conversation[position].ItemType);


    public void AddToConversation(ConversationDetail detail)
    {
        // A null entry is dropped without notice, so the count and the list stay unchanged.
        if (detail == null)
        {
            return;
        }

        _conversation.Add(detail);
        // Rebinds every visible row, not just the new one.
        NotifyDataSetChanged();
    }


    private void SetAnimation(View viewToAnimate, int position)
    {
        // Only the newest entry slides in from the right. For example, with three entries position
        // 2 uses slide_right, while positions 0 and 1 use slide_up.
        if (position == (_conversation.Count - 1))
        {
            global::Android.Views.Animations.Animation immediateAnimation =
                AnimationUtils.LoadAnimation(_context, Resource.Animation.slide_right);
            viewToAnimate.StartAnimation(immediateAnimation);
            _lastPosition = position;
        }
        else
        {
            global::Android.Views.Animations.Animation immediateAnimation =
                AnimationUtils.LoadAnimation(_context, Resource.Animation.slide_up);
            viewToAnimate.StartAnimation(immediateAnimation);
        }
    }
}
