/*
 * Shows a search box with a button and, when the view model has list options, an ElementPickerView
 * below it. SetUp stores the view model, sets the hint and shows the picker only when there is at
 * least one option. Initialize wires both the button click and the input's focus change to
 * HandleInput, which passes the view model's DataContext and the current text to its OnInput
 * callback. Because those handlers use _viewModel, SetUp must run before the user can touch the
 * view.
 */
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementDataLookupView : LinearLayout
    {
        private LinearLayout _containerLayout;
        private EditText _inputSearch;
        private ImageButton _buttonSearch;
        private ElementPickerView _elementPickerView;

        private ElementDataLookupViewModel _viewModel;

        public ElementDataLookupView(Context context)
            : base(context)
        {
            Initialize(context);
        }

        public ElementDataLookupView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize(context);
        }

        public void SetUp(ElementDataLookupViewModel viewModel)
        {
            _viewModel = viewModel;
            _inputSearch.Hint = _viewModel.LookupPlaceholderText;
            // The picker starts hidden on every SetUp, so a rebind to a model without options
            // hides a picker shown earlier.
            _elementPickerView.Visibility = ViewStates.Gone;

            // A null ListOptions gives null from `?.`, which is not equal to true, so null and
            // empty lists both keep the picker hidden.
            if (_viewModel.ListOptions?.Any() == true)
            {
                _elementPickerView.SetUp(_viewModel.PickerViewModel);
                _elementPickerView.Visibility = ViewStates.Visible;
            }
        }

        public void SetMargins(ElementMargins margins)
        {
            if (_containerLayout.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                _containerLayout.LayoutParameters = layoutParams;
            }

            // The picker always gets a fresh ElementMargins, so only the outer container carries
            // the margins passed in.
            _elementPickerView.SetMargins(new ElementMargins());
        }

        private void Initialize(Context context)
        {
            Inflate(context, Resource.Layout.element_data_lookup, this);
            _containerLayout = FindViewById<LinearLayout>(Resource.Id.ContainerLayout);
            _inputSearch = FindViewById<EditText>(Resource.Id.InputSearch);
            _buttonSearch = FindViewById<ImageButton>(Resource.Id.ButtonSearch);
            _elementPickerView = FindViewById<ElementPickerView>(Resource.Id.ElementListInput);

            _buttonSearch.Click += ButtonSearch_Click;
            _inputSearch.FocusChange += InputSearch_FocusChange;
        }

        private void ButtonSearch_Click(object sender, System.EventArgs e) => HandleInput();

        /// <summary>
        /// Fires on every focus change, whether the input gains or loses focus, as well as on a
        /// button click.
        /// </summary>
        private void InputSearch_FocusChange(object sender, FocusChangeEventArgs e) => HandleInput();

        private void HandleInput() => _viewModel.OnInput?.Invoke(_viewModel.DataContext, _inputSearch.Text);
    }
}
