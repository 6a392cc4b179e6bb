/*
 * Immutable status label element: the status, text and text style are required, while margins are
 * optional and null by default.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    /// <summary>
    /// An element view model for a contextual status label.
    /// </summary>

    [ExcludeFromCodeCoverage]
    public sealed class ElementContextualStatusLabelViewModel : ElementViewModel
    {
        public ContextualStatus Status { get; }
        public string Text { get; }
        /// <summary>
        /// Required here, unlike elements whose style defaults to BodyRegularStandard.
        /// </summary>
        public ElementTextStyle TextStyle { get; }
        public ElementMargins? ElementMargins { get; }

        public ElementContextualStatusLabelViewModel(ContextualStatus status, string text, ElementTextStyle textStyle, ElementMargins? elementMargins = null)
        {
            Status = status;
            Text = text;
            TextStyle = textStyle;
            ElementMargins = elementMargins;
        }
    }
}
