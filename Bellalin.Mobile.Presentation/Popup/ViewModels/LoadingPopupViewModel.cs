using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Popup.ViewModels
{
    /// <summary>
    /// A view model for a loading indicator popup.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class LoadingPopupViewModel
    {
        /// <summary>
        /// Gets or sets the loading indicator message.
        /// </summary>
        public string Message { get; set; }
    }
}
