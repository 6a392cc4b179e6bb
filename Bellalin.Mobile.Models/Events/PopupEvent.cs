/*
 * Carries a view model name plus a title and message text for a popup. All three are fixed at
 * construction.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class PopupEvent
    {
        public string ViewModelName { get; }

        public string Title { get; }

        public string Message { get; }

        public PopupEvent(string viewModelName, string title, string message)
        {
            ViewModelName = viewModelName;
            Title = title;
            Message = message;
        }
    }
}
