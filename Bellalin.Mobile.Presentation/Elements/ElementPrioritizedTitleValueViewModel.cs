/*
 * Holds a title and a value text. Each text has its own list of link texts paired with async
 * commands and its own text style, plus optional margins.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Elements
{
    [SuppressMessage("Microsoft", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [ExcludeFromCodeCoverage]
    public sealed class ElementPrioritizedTitleValueViewModel : ElementViewModel
    {
        public string TitleText { get; }
        public string ValueText { get; set; }
        /// <summary>
        /// Both link lists stay null when they are not passed; they are not replaced by empty
        /// lists, so readers must handle null.
        /// </summary>
        public IList<KeyValuePair<string, IAsyncCommand>> TitleLinks { get; }
        public IList<KeyValuePair<string, IAsyncCommand>> ValueLinks { get; }
        public ElementTextStyle TitleTextStyle { get; set; }
        public ElementTextStyle ValueTextStyle { get; set; }
        public ElementMargins? ElementMargins { get; }

        /// <summary>
        /// The title style defaults to BodyRegularStandard and the value style to
        /// BodySemiBoldSecondary. ValueText and both styles may be changed after construction,
        /// while the title and the links may not.
        /// </summary>
        public ElementPrioritizedTitleValueViewModel(string titleText, string valueText, IList<KeyValuePair<string, IAsyncCommand>> titleLinks = null, IList<KeyValuePair<string, IAsyncCommand>> valueLinks = null, ElementTextStyle titleTextStyle = ElementTextStyle.BodyRegularStandard, ElementTextStyle valueTextStyle = ElementTextStyle.BodySemiBoldSecondary, ElementMargins? elementMargins = null)
        {
            TitleText = titleText;
            ValueText = valueText;
            TitleLinks = titleLinks;
            ValueLinks = valueLinks;
            TitleTextStyle = titleTextStyle;
            ValueTextStyle = valueTextStyle;
            ElementMargins = elementMargins;
        }
    }
}
