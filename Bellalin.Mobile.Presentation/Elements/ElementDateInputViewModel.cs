/*
 * Models a date entry field: the initial selector date, placeholder, optional date bounds, margins
 * and pre-populate flag are fixed at construction, and the input callback goes to
 * ElementInputViewModel. Assigning ErrorText raises ErrorTextChanged and calling Clear raises
 * ClearRequest, so listeners learn of both changes.
 */
using System;

namespace Bellalin.Mobile.Presentation.Elements
{
    public class ElementDateInputViewModel : ElementInputViewModel
    {
        public event EventHandler ErrorTextChanged;
        /// <summary>
        /// A public delegate field rather than an event, so any holder can replace or invoke it
        /// directly; it is null until assigned.
        /// </summary>
        public EventHandler ClearRequest;

        private string _errorText;

        public DateTime? InitialSelectorDate { get; }
        public bool PrePopulate { get; }
        public string PlaceholderText { get; }
        public string LeadingIcon { get; } = "icon_calendar";

        public string ErrorText
        {
            get => _errorText;
            set
            {
                _errorText = value;
                ErrorTextChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public ElementMargins? ElementMargins { get; }
        public DateTime? MinimumDate { get; }
        public DateTime? MaximumDate { get; }

        public ElementDateInputViewModel(
            DateTime? initialSelectorDate,
            string placeHolderText,
            string errorText,
            Action<string, string> onInput,
            ElementMargins? elementMargins = null,
            string dataContext = null,
            bool prePopulate = false,
            DateTime? minimumDate = null,
            DateTime? maximumDate = null)
            : base(onInput)
        {
            InitialSelectorDate = initialSelectorDate;
            PlaceholderText = placeHolderText;
            // The setter raises ErrorTextChanged, but no handler can be attached yet during
            // construction, so only the stored value matters here.
            ErrorText = errorText;
            ElementMargins = elementMargins;
            DataContext = dataContext;
            PrePopulate = prePopulate;
            MinimumDate = minimumDate;
            MaximumDate = maximumDate;
        }

        public void Clear()
        {
            ClearRequest?.Invoke(this, EventArgs.Empty);
        }
    }
}
