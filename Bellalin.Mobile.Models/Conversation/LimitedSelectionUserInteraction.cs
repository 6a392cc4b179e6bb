/*
 * Represents a user interaction whose prompt type the base constructor always fixes to
 * LimitedSelection. It adds one primary option and a list of secondary options, both read-only
 * after construction.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Conversation
{
    [ExcludeFromCodeCoverage] // model
    public class LimitedSelectionUserInteraction : UserInteraction
    {
        public string PrimaryOption { get; }

        public IList<string> SecondaryOptions { get; }

        public LimitedSelectionUserInteraction(
            string prompt,
            string context,
            string primaryOption,
            IList<string> secondaryOptions)
            : base(prompt, PromptType.LimitedSelection, context)
        {
            PrimaryOption = primaryOption;
            // The caller's list reference is stored as passed, so later changes to that list show
            // through here.
            SecondaryOptions = secondaryOptions;
        }
    }
}
