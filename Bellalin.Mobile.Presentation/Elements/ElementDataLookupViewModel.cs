using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Elements
{
    /// <summary>
    /// Data Lookup view model.
    /// </summary>
    public class ElementDataLookupViewModel : ElementInputViewModel
    {
        /// <summary>
        /// Kept to pass into each new picker built when ListOptions is assigned.
        /// </summary>
        private readonly Action<string, string> _selectionInput;

        public ElementDataLookupViewModel(
            string lookupPlaceholderText,
            string resultPlaceholderText,
            Action<string, string> searchInput,
            Action<string, string> selectionInput)
            : base(searchInput)
        {
            LookupPlaceholderText = lookupPlaceholderText;
            ResultPlaceholderText = resultPlaceholderText;
            _selectionInput = selectionInput;
        }

        public string LookupPlaceholderText { get; }
        public string ResultPlaceholderText { get; }

        /// <summary>
        /// Gets or sets a list of results that could be displayed. 
        /// </summary>
        public IList<string> ListOptions
        {
            // Null until ListOptions or PickerViewModel is first assigned.
            get => PickerViewModel?.Options;
            set
            {
                // Each assignment replaces the whole picker, so a view bound to the old
                // PickerViewModel must rebind; DataContext is copied at this moment only.
                PickerViewModel = new ElementPickerViewModel(
                    ResultPlaceholderText,
                    value,
                    _selectionInput, 
                    ElementListInputStyle.List)
                {
                    DataContext = DataContext
                };
            }
        }

        /// <summary>
        /// Gets or sets the view model for the search results picker.
        /// </summary>
        public ElementPickerViewModel PickerViewModel { get; set; }
    }
}
