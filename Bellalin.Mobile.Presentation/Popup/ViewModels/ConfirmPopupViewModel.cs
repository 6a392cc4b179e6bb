using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Popup.ViewModels
{
    /// <summary>
    /// A view model for an 'are you sure popup'.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ConfirmPopupViewModel
    {
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the positive button text.
        /// </summary>
        public string PositiveButtonText { get; set; }

        /// <summary>
        /// Gets or sets the negative button text.
        /// </summary>
        public string NegativeButtonText { get; set; }
    }
}
