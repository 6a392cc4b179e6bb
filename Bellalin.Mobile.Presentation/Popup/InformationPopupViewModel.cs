using Bellalin.Mobile.Application.Support.Async.Command;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Popup
{
    /// <summary>
    /// An information popup.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class InformationPopupViewModel
    {
        /// <summary>
        /// Gets the header text.
        /// </summary>
        public string HeaderText { get; }

        /// <summary>
        /// Gets the detail text.
        /// </summary>
        public string DetailText { get; }

        /// <summary>
        /// Gets the button text.
        /// </summary>
        public string ButtonText { get; }
        
        /// <summary>
        /// Gets the link text.
        /// </summary>
        public string LinkText { get; }

        /// <summary>
        /// Gets the button command.
        /// </summary>
        public IAsyncCommand ButtonCommand { get; }

        /// <summary>
        /// Gets the link command.
        /// </summary>
        public IAsyncCommand LinkCommand { get; }

        /// <summary>
        /// Only header, detail and button text are required; the link text and both commands
        /// default to null, so the view must cope with a popup that has no link or commands.
        /// </summary>
        public InformationPopupViewModel(string headerText, string detailText, string buttonText, string linkText = null, IAsyncCommand buttonCommand = null, IAsyncCommand linkCommand = null)
        {
            HeaderText = headerText;
            DetailText = detailText;
            ButtonText = buttonText;
            LinkText = linkText;
            LinkCommand = linkCommand;
            ButtonCommand = buttonCommand;
        }
    }
}
