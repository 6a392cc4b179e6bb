/*
 * Wraps a tap-only text field around a date picker dialog: tapping the field opens the dialog, and
 * a chosen date is formatted as a short date string, shown in the field and reported through the
 * view model's input callback. SetUp must run before the field does anything useful, because it
 * builds the inner text view model, wires the click handler and applies the view model's date
 * bounds. The view model's ErrorTextChanged and ClearRequest events drive later updates: error
 * text is copied to the inner view model, and a clear empties the field and reports an empty
 * string.
 */
using System;
using Android.App;
using Android.Content;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementDateInputView : FrameLayout
    {
        /// <summary>
        /// The picker's own default MaxDate and MinDate, captured once so SetUp can restore them
        /// when a view model gives no bound. Otherwise a bound from an earlier view model would
        /// stay in place.
        /// </summary>
        private readonly long _androidMaxDate;
        private readonly long _androidMinDate;
        private DatePickerDialog _datePickerDialog;
        private string? _context;
        private Action<string, string>? _onInput;
        private ElementDateInputViewModel? _viewModel;
        private ElementInteractiveTextInputViewModel? _interactiveTextInputViewModel;
        private ElementInteractiveTextInputView? _interactiveTextInputView;

        public ElementDateInputView(Context context) : this(context, null)
        {
        }

        public ElementDateInputView(Context context, IAttributeSet? attrs) : base(context, attrs)
        {
            _interactiveTextInputView = new ElementInteractiveTextInputView(context);
            AddView(_interactiveTextInputView);

            var now = DateTime.Now;
            // Android date pickers number months from 0, hence Month - 1. The dialog starts on
            // today's date until SetUp seeds it.
            _datePickerDialog = new DatePickerDialog(context, Resource.Style.Theme_DatePickerDialog, DatePicker_DateSet, now.Year, now.Month - 1, now.Day);
            _androidMaxDate = _datePickerDialog.DatePicker!.MaxDate;
            _androidMinDate = _datePickerDialog.DatePicker!.MinDate;
        }

        public void SetUp(ElementDateInputViewModel? viewModel)
        {
            // A null view model is ignored, and the view keeps its current state.
            if (viewModel != null)
            {
                if (_viewModel != null)
                {
                    // Detaches from the previous view model so its events no longer update this
                    // view after the swap.
                    _viewModel.ErrorTextChanged -= ErrorText_Changed;
                    _viewModel.ClearRequest -= OnClearRequest;
                }

                _viewModel = viewModel;
                _onInput = viewModel.OnInput;
                _context = viewModel.DataContext;

                // A new inner view model is built on every SetUp, so error text and typed state
                // from an earlier setup are not carried over.
                _interactiveTextInputViewModel = new ElementInteractiveTextInputViewModel(
                    viewModel.PlaceholderText,
                    null,
                    true,
                    null,
                    viewModel.ErrorText,
                    _viewModel.LeadingIcon);

                _interactiveTextInputView!.SetUp(_interactiveTextInputViewModel);
                // Removing the handler before adding it keeps repeated SetUp calls from opening
                // the dialog more than once per tap.
                _interactiveTextInputView.TextInputEditText!.Click -= EditText_Clicked;
                _interactiveTextInputView.TextInputEditText!.Click += EditText_Clicked;
                // With focus disabled, the field gets no keyboard, and a value can only come from
                // the dialog or a clear request.
                _interactiveTextInputView.TextInputEditText!.Focusable = false;
                _interactiveTextInputView.ContentDescription = viewModel.DataContext;

                if (viewModel.InitialSelectorDate.HasValue)
                {
                    _datePickerDialog.UpdateDate(viewModel.InitialSelectorDate.Value);
                    // Without PrePopulate, the initial date only positions the dialog and the
                    // field stays empty. With it, SetDate also fires the input callback.
                    if (viewModel.PrePopulate)
                    {
                        SetDate(viewModel.InitialSelectorDate.Value);
                    }
                }

                _datePickerDialog.DatePicker!.MinDate = _viewModel.MinimumDate.HasValue
                    ? CalculateUnixDateMilliseconds(_viewModel.MinimumDate.Value)
                    : _androidMinDate;
                _datePickerDialog.DatePicker.MaxDate = _viewModel.MaximumDate.HasValue
                    ? CalculateUnixDateMilliseconds(_viewModel.MaximumDate.Value)
                    : _androidMaxDate;

                // Removing before adding covers SetUp being called again with the same view model,
                // which the earlier unsubscribe did not touch because it ran before the swap.
                _viewModel!.ErrorTextChanged -= ErrorText_Changed;
                _viewModel!.ErrorTextChanged += ErrorText_Changed;

                _viewModel!.ClearRequest -= OnClearRequest;
                _viewModel!.ClearRequest += OnClearRequest;
            }
        }

        public void SetMargins(ElementMargins margins)
        {
            if (this._interactiveTextInputView?.LayoutParameters is MarginLayoutParams layout)
            {
                layout.TopMargin = margins.Top.GetValue();
                layout.BottomMargin = margins.Bottom.GetValue();
                layout.MarginStart = margins.Left.GetValue();
                layout.MarginEnd = margins.Right.GetValue();

                this._interactiveTextInputView!.LayoutParameters = layout;
            }
        }

        private void EditText_Clicked(object? sender, EventArgs e)
        {
            _datePickerDialog.Show();
        }

        private void DatePicker_DateSet(object? sender, DatePickerDialog.DateSetEventArgs e)
        {
            SetDate(e.Date);
        }

        private void ErrorText_Changed(object? sender, EventArgs value)
        {
            _interactiveTextInputViewModel!.ErrorText = _viewModel!.ErrorText;
        }

        private void OnClearRequest(object? sender, EventArgs e)
        {
            _interactiveTextInputViewModel!.Text = string.Empty;
            _interactiveTextInputView!.TextInputEditText!.Text = string.Empty;
            // Reports the clear as an empty string for the same context key that SetDate uses.
            _onInput?.Invoke(_context!, string.Empty);
        }

        private void SetDate(DateTime date)
        {
            // The view model text, the visible field and the callback all receive the same
            // formatted string.
            var updateString = date.ToString(DateTimeValueConverterStrings.ShortDateFormatString);
            _interactiveTextInputViewModel!.Text = updateString;
            _interactiveTextInputView!.TextInputEditText!.Text = updateString;
            _onInput?.Invoke(_context!, updateString);
        }

        /// <summary>
        /// Milliseconds since 1970-01-01, the unit the picker's MinDate and MaxDate use. For
        /// example, 1970-01-02 gives 86,400,000. The DateTime's Kind is not consulted.
        /// </summary>
        private static long CalculateUnixDateMilliseconds(DateTime date)
        {
            var baseline = new DateTime(1970, 1, 1);
            return (long)(date - baseline).TotalMilliseconds;
        }
    }
}
