/*
 * Builds the options entry of a conversation from a limited-selection interaction and keeps the
 * callback to run with the chosen string. A null interaction is tolerated.
 */
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Conversation;
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Conversation
{
    public class ConversationDetailOptions : ConversationDetail
    {
        public string PrimaryUserOption { get; }

        public IList<string> SecondaryUserOptions { get; }

        public Action<string> SelectionAction { get; }

        public ConversationDetailOptions(LimitedSelectionUserInteraction userInteraction, Action<string> selectionAction) : base(ConversationType.Options)
        {
            SelectionAction = selectionAction;
            // A null interaction leaves the primary option null.
            PrimaryUserOption = userInteraction?.PrimaryOption;
            SecondaryUserOptions = new List<string>();
            // The secondary list is never null. It is filled with a copy only when the interaction
            // exists and its options pass IsNotNullOrEmpty; otherwise it stays empty.
            if (userInteraction != null && userInteraction.SecondaryOptions.IsNotNullOrEmpty())
            {
                (SecondaryUserOptions as List<string>).AddRange(userInteraction.SecondaryOptions);
            }
        }
    }
}
