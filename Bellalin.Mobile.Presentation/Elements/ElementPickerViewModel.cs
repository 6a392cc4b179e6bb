/*
 * Configures a picker input with its options, placeholder, list style, current choice and an
 * optional validation pair. Input changes go to the onInput callback handed to the
 * ElementInputViewModel base.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [SuppressMessage("Microsoft", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [ExcludeFromCodeCoverage]
    public class ElementPickerViewModel : ElementInputViewModel
    {
        public string PlaceholderText { get; }
        public IList<string> Options { get; }
        public ElementListInputStyle ElementListInputStyle { get; }
        public string CurrentSelection { get; set; }
        /// <summary>
        /// Pairs a predicate over a string with the links view model that goes with it. It is null
        /// when no validation was given, and it can be replaced later.
        /// </summary>
        public Tuple<Func<string, bool>, ElementLinksViewModel> ValidationFunction { get; set; }
        public bool IsEmptyStringValid { get; set; }
        /// <summary>
        /// Whether the options can be searched by typing; false unless the caller asks for it.
        /// </summary>
        public bool IsSearchEnabled { get; }
        public bool IsEnabled { get; }

        public ElementPickerViewModel(string placeholderText, IList<string> options, Action<string, string> onInput,
            ElementListInputStyle elementListInputStyle = ElementListInputStyle.List, string currentSelection = null,
            Tuple<Func<string, bool>, ElementLinksViewModel> validationFunction = null, bool isEmptyStringValid = true,
            bool isSearchEnabled = false, bool isEnabled = true)
            : base(onInput)
        {
            // A null placeholder becomes an empty string and null options become a new empty list.
            // Both properties are get-only, so readers never see null from them.
            PlaceholderText = placeholderText ?? string.Empty;
            Options = options ?? new List<string>();
            ElementListInputStyle = elementListInputStyle;
            // Starts null unless supplied and, like the validation settings, can be replaced after
            // construction.
            CurrentSelection = currentSelection;
            ValidationFunction = validationFunction;
            IsEmptyStringValid = isEmptyStringValid;
            IsSearchEnabled = isSearchEnabled;
            IsEnabled = isEnabled;
        }
    }
}
