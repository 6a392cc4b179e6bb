/*
 * Describes a selectable list row made of a title, an icon name, an async command that takes a
 * string, a style and optional margins.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementSelectableListItemViewModel : ElementViewModel
    {
        public string Title { get; }
        public string IconName { get; }
        public IAsyncCommand<string> TappedCommand { get; }
        public SelectableListItemStyle Style { get; }
        public ElementMargins? ElementMargins { get; }
        /// <summary>
        /// The constructor does not set these three flags, so they start false. They stay settable,
        /// so a list can mark its first, last or highlighted row after the row is created.
        /// </summary>
        public bool IsFirstItem { get; set; }
        public bool IsLastItem { get; set; }
        public bool IsHighlighted { get; set; }

        public ElementSelectableListItemViewModel(string title, string iconName, IAsyncCommand<string> tappedCommand, SelectableListItemStyle style = SelectableListItemStyle.Default, ElementMargins? elementMargins = null)
        {
            Title = title;
            IconName = iconName;
            TappedCommand = tappedCommand;
            Style = style;
            ElementMargins = elementMargins;
        }
    }
}
