/*
 * Shows one beneficiary as an editable card, and limits numeric entry to an inclusive range.
 * RangeInputFilter builds the text an edit would produce and either keeps or drops the typed
 * characters. ElementEditableBeneficiaryView inflates its layout and finds its child views in
 * every constructor, so SetUp can run once the view exists. SetUp copies the view model's values
 * into the labels and child elements, wires the edit and delete buttons to the view model's
 * commands, and listens for property changes. After SetUp, only a change to the beneficiary number
 * is pushed back into the view.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Presentation.Droid.Elements.Details;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class RangeInputFilter : Object, IInputFilter
    {
        /// <summary>
        /// Inclusive bounds: both the minimum and the maximum are themselves accepted values.
        /// </summary>
        private readonly int _minimum;
        private readonly int _maximum;

        public RangeInputFilter(int minimum, int maximum)
        {
            _minimum = minimum;
            _maximum = maximum;
        }

        /// <summary>
        /// The candidate is the current text with the edited range replaced by the typed characters. With 1..100, "10"
        /// plus "0" gives 100 and is kept, while "10" plus "5" gives 105 and is dropped.
        /// Non-numeric text fails the parse and is dropped.
        /// </summary>
        public ICharSequence FilterFormatted(ICharSequence source, int start, int end, Android.Text.ISpanned dest, int dstart,
            int dend)
        {
            // Under the Android filter contract, returning an empty string drops the typed
            // characters and returning null keeps the edit as typed. The empty result is the
            // default, so any edit that fails the check is dropped. A deletion has no typed
            // characters to drop, so it still goes through even when the remaining text is out of
            // range or empty.
            var formattedSource = new Java.Lang.String();
            var destText = dest.ToString();
            // Splices the edit into the current text: for dest "15", dstart 1, dend 2 and source
            // "0", the candidate is "10".
            var candidate = destText.Substring(0, dstart) + source.ToString().Substring(start, end - start) + destText.Substring(dend);
            if (int.TryParse(candidate, out var value) && value >= _minimum && value <= _maximum)
            {
                formattedSource = null;
            }

            return formattedSource;
        }
    }

    /// <summary>
    /// Card for one beneficiary with number and name labels, three title/value rows, a share input,
    /// and edit and delete buttons.
    /// </summary>
    public class ElementEditableBeneficiaryView : FrameLayout
    {
        private const string IconEditName = "icon_edit_white";
        private const string IconTrashName = "icon_trash_white";
        
        private ConstraintLayout _containerLayout;
        private ElementEditableBeneficiaryViewModel _viewModel;
        private TextView _labelBeneficiaryNumber;
        private TextView _labelName;
        private TextView _labelBeneficiaryShare;
        private ElementTitleValueView _titleValueRelationship;
        private ElementTitleValueView _titleValueDateOfBirth;
        private ElementTitleValueView _titleValueAddress;
        private ElementPercentageInputView _percentageInputBeneficiaryShare;
        private ImageButton _buttonEdit;
        private ImageButton _buttonDelete;

        /// <summary>
        /// Every constructor inflates the layout and looks up the child views, so all view fields
        /// are set before SetUp is called.
        /// </summary>
        public ElementEditableBeneficiaryView(Context context) : base(context) { Initialize(context); }
        public ElementEditableBeneficiaryView(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(context); }
        public ElementEditableBeneficiaryView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context,
            attrs, defStyleAttr)
        {
            Initialize(context);
        }

        public ElementEditableBeneficiaryView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) :
            base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context);
        }

        public void SetUp(ElementEditableBeneficiaryViewModel viewModel)
        {
            _viewModel = viewModel;

            // Removing the handler before adding it keeps one subscription when SetUp runs again
            // with the same view model, so a single property change is not handled twice.
            _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
            _viewModel.PropertyChanged += OnViewModelPropertyChanged;

            // The same remove-then-add keeps one click handler per button across repeated SetUp
            // calls.
            _buttonEdit.Click -= ButtonEdit_OnClick;
            _buttonEdit.Click += ButtonEdit_OnClick;
            _buttonEdit.ContentDescription = viewModel.EditButtonAccessibilityText;

            _buttonDelete.Click -= ButtonDelete_OnClick;
            _buttonDelete.Click += ButtonDelete_OnClick;
            _buttonDelete.ContentDescription = viewModel.DeleteButtonAccessibilityText;

            // The icon is applied and tinted only if a drawable with that name is found; otherwise
            // the button keeps whatever image the layout gives it.
            if (Resources.TryGetDrawableByName(Context, IconEditName, out var editIconDrawable))
            {
                _buttonEdit.SetImageDrawable(editIconDrawable);
                _buttonEdit.SetColorFilter(Android.App.Application.Context.Resources.GetCompatColor(Resource.Color.Secondary600));
            }

            if (Resources.TryGetDrawableByName(Context, IconTrashName, out var deleteIconDrawable))
            {
                _buttonDelete.SetImageDrawable(deleteIconDrawable);
                _buttonDelete.SetColorFilter(Android.App.Application.Context.Resources.GetCompatColor(Resource.Color.Secondary600));
            }
            
            _labelBeneficiaryNumber.Text = viewModel.BeneficiaryNumber;
            _labelName.Text = viewModel.Name;
            _labelBeneficiaryShare.Text = ElementStringResources.ElementBeneficiaryShareText;
            // Relationship, date of birth and address are copied once here; later changes to them
            // in the view model are not shown.
            _titleValueRelationship.SetUp(new ElementTitleValueViewModel(ElementStringResources.ElementBeneficiaryRelationship,
                viewModel.Relationship, options: ElementTitleValueOptions.Selectable));
            _titleValueDateOfBirth.SetUp(new ElementTitleValueViewModel(ElementStringResources.ElementBeneficiaryDateOfBirth,
                viewModel.DateOfBirth, options: ElementTitleValueOptions.Selectable));
            _titleValueAddress.SetUp(new ElementTitleValueViewModel(ElementStringResources.ElementBeneficiaryAddress,
                viewModel.Address, options: ElementTitleValueOptions.Selectable));
            // The share is passed as text with 1 and 100 as the bounds, and edits are reported
            // back through the view model's OnInput callback.
            _percentageInputBeneficiaryShare.SetUp(new ElementPercentageInputViewModel(viewModel.Share.ToString(),
                ElementStringResources.ElementBeneficiaryShareText, viewModel.OnInput, minimum: 1, maximum: 100));
        }

        private void Initialize(Context context)
        {
            // Inflating with this view as root attaches the layout's views as its children, which
            // lets the FindViewById calls below find them.
            Inflate(context, Resource.Layout.element_editable_beneficiary_view, this);

            _containerLayout = FindViewById<ConstraintLayout>(Resource.Id.ContainerView);
            _labelBeneficiaryNumber = FindViewById<TextView>(Resource.Id.LabelBeneficiaryNumber);
            _labelName = FindViewById<TextView>(Resource.Id.LabelName);
            _titleValueRelationship = FindViewById<ElementTitleValueView>(Resource.Id.TitleValueRelationship);
            _titleValueDateOfBirth = FindViewById<ElementTitleValueView>(Resource.Id.TitleValueDateOfBirth);
            _titleValueAddress = FindViewById<ElementTitleValueView>(Resource.Id.TitleValueAddress);
            _percentageInputBeneficiaryShare = FindViewById<ElementPercentageInputView>(Resource.Id.PercentageInputBeneficiaryShare);
            _labelBeneficiaryShare = FindViewById<TextView>(Resource.Id.LabelBeneficiaryShare);
            _buttonEdit = FindViewById<ImageButton>(Resource.Id.ImageIconEdit);
            _buttonDelete = FindViewById<ImageButton>(Resource.Id.ImageIconTrash);
        }

        public void SetMargins(ElementMargins margins)
        {
            // Margins are applied only when the container's layout parameters support margins.
            // Left and Right map to start and end, so they swap sides in a right-to-left layout.
            // Assigning the parameters back makes the view lay itself out again.
            if (_containerLayout?.LayoutParameters is ViewGroup.MarginLayoutParams layoutParameters)
            {
                layoutParameters.TopMargin = margins.Top.GetValue();
                layoutParameters.BottomMargin = margins.Bottom.GetValue();
                layoutParameters.MarginStart = margins.Left.GetValue();
                layoutParameters.MarginEnd = margins.Right.GetValue();

                _containerLayout.LayoutParameters = layoutParameters;
            }
        }
        
        private void ButtonEdit_OnClick(object sender, EventArgs e)
        {
            // A null command makes the click do nothing; the returned task is not awaited, so the
            // handler returns at once.
            _viewModel.EditCommand?
                .ExecuteAsync()
                .ConfigureAwait(false);
        }
        
        private void ButtonDelete_OnClick(object sender, EventArgs e)
        {
            // Same pattern as the edit button, but with the delete command.
            _viewModel.DeleteCommand?
                .ExecuteAsync()
                .ConfigureAwait(false);
        }
        
        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the beneficiary number is kept in sync. The text check skips setting the label
            // when it already shows that value.
            if (e.PropertyName == nameof(ElementEditableBeneficiaryViewModel.BeneficiaryNumber) &&
                _labelBeneficiaryNumber.Text != _viewModel.BeneficiaryNumber)
            {
                _labelBeneficiaryNumber.Text = _viewModel.BeneficiaryNumber;
            }
        }
    }
}
