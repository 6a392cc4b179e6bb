/*
 * Two immutable row view models for cards. Each constructor copies its arguments into get-only
 * properties. Optional parameters let callers omit the description, the last-item flag and the
 * loading flag, which then are null, false and false.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements.Cards
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementCardFinancialTitleValueViewModel : ElementViewModel
    {
        public string Title { get; }

        public string Value { get; }

        public string Description { get; }

        public ElementCardFinancialTitleValueViewModel(string title, string value, string description = null)
        {
            Title = title;
            Value = value;
            Description = description;
        }
    }

    [ExcludeFromCodeCoverage]
    public sealed class ElementCardTitleValueViewModel : ElementViewModel
    {
        public string Title { get; }

        public string Value { get; }

        /// <summary>
        /// This is only what the caller passed; nothing here checks the row's real position in a
        /// list.
        /// </summary>
        public bool IsLastItem { get; }

        /// <summary>
        /// True while the value is still being fetched.
        /// </summary>
        public bool IsLoading { get; }

        public ElementCardTitleValueViewModel(string title, string value, bool isLastItem = false, bool isLoading = false)
        {
            Title = title;
            Value = value;
            IsLastItem = isLastItem;
            IsLoading = isLoading;
        }
    }
}
