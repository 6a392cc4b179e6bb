/*
 * Hosts one call-to-action button whose look comes from the view model's style and whose clicks
 * and enabled state are tied to that view model. SetUp inflates a style-specific layout into this
 * FrameLayout, finds the button in it, copies text, content description and enabled state onto it,
 * and subscribes to EnabledChanged. Calling SetUp again detaches the previous view model's handler
 * and replaces the previous container, so only the latest view model drives the button. Margins
 * may be given before or after SetUp; they are stored and applied whenever a container exists.
 * SetPadding needs a prior SetUp, because it pads the inflated container.
 */
using System;
using System.Windows.Input;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Lifecycle;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Models;
using Google.Android.Material.Button;
using Button = Google.Android.Material.Button.MaterialButton;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementActionView : FrameLayout
    {
        /// <summary>
        /// Alpha for a disabled button, 60/255 or about 0.235. SetUpButton and OnEnabledChanged
        /// both use it, so the button dims the same way from either path.
        /// </summary>
        private const float DisabledAlpha = 60 / 255f;

        private View? _containerElementAction;
        private MaterialButton? _button;
        private ElementActionViewModel _viewModel;
        /// <summary>
        /// Kept so margins given before SetUp can still be applied once the container is inflated.
        /// </summary>
        private ElementMargins? _margins;

        public ElementActionView(Context context) : this(context, null)
        {
        }

        public ElementActionView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementActionView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs,
            defStyleAttr, 0)
        {
        }

        public ElementActionView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context,
            attrs, defStyleAttr, defStyleRes)
        {
        }

        public void SetUp(ElementActionViewModel elementActionViewModel)
        {
            SetUp(Context!, elementActionViewModel);
        }

        [Obsolete(
            "Since this element already has context, use the SetUp method that doesn't require it.")]
        public void SetUp(Context context, ElementActionViewModel elementActionViewModel)
        {
            // The old view model is unsubscribed first; otherwise its EnabledChanged events would
            // keep toggling the new button through OnEnabledChanged.
            if (_viewModel != null)
            {
                _viewModel.EnabledChanged -= OnEnabledChanged;
            }

            _viewModel = elementActionViewModel;

            // Removes the previously inflated layout, so repeated calls don't stack buttons and
            // the FindViewById below finds only the new one.
            if (_containerElementAction != null)
            {
                RemoveView(_containerElementAction);
            }

            int actionLayoutValue;
            int callToActionViewId;

            switch (_viewModel.StyleType)
            {
                case CallToActionStyleType.Primary:
                    actionLayoutValue = Resource.Layout.button_primary;
                    callToActionViewId = Resource.Id.ButtonPrimary;
                    break;

                case CallToActionStyleType.Secondary:
                    actionLayoutValue = Resource.Layout.button_secondary;
                    callToActionViewId = Resource.Id.ButtonSecondary;
                    break;

                case CallToActionStyleType.Tertiary:
                    actionLayoutValue = Resource.Layout.button_tertiary;
                    callToActionViewId = Resource.Id.ButtonTertiary;
                    break;

                case CallToActionStyleType.Call:
                    actionLayoutValue = Resource.Layout.button_call;
                    callToActionViewId = Resource.Id.ButtonCall;
                    break;

                case CallToActionStyleType.PrimaryDark:
                    actionLayoutValue = Resource.Layout.button_primary_dark;
                    callToActionViewId = Resource.Id.ButtonPrimaryDark;
                    break;

                // Any other style throws. By this point the old container is already removed and
                // _viewModel is already replaced.
                default:
                    throw new ArgumentException($"Unexpected enum type encountered: {_viewModel.StyleType}");
            }

            var layoutInflater = LayoutInflater.From(context);
            // The layout is inflated without a parent, so the container gets its layout params
            // from this FrameLayout in AddView. ApplyLayoutParameters relies on those being margin
            // params.
            AddView(_containerElementAction = layoutInflater.Inflate(actionLayoutValue, null));

            SetUpButton(_button = FindViewById<MaterialButton>(callToActionViewId));

            ApplyLayoutParameters();
        }

        public void SetMargins(ElementMargins margins)
        {
            _margins = margins;
            ApplyLayoutParameters();
        }

        public void SetPadding(int dimensionId)
        {
            var padding = Resources.GetDimensionPixelSize(dimensionId);
            _containerElementAction.SetPadding(
                padding,
                padding,
                padding,
                padding);
        }

        private void SetUpButton(Button button)
        {
            // Removing the handler before adding it keeps at most one ExecuteCommand handler on
            // the button.
            button.Click -= ExecuteCommand;
            button.Click += ExecuteCommand;

            button.Text = _viewModel.Text;
            button.ContentDescription = _viewModel.DataContext;
            button.Enabled = _viewModel.Enabled;
            button.Alpha = _viewModel.Enabled ? 1f : DisabledAlpha;
            _viewModel.EnabledChanged -= OnEnabledChanged;
            _viewModel.EnabledChanged += OnEnabledChanged;
        }

        private void ApplyLayoutParameters()
        {
            // Nothing happens until margins have been given and a container with margin params
            // exists. SetUp and SetMargins both call this, so whichever runs last applies the
            // margins.
            if (_margins.HasValue && _containerElementAction?.LayoutParameters is
                    ViewGroup.MarginLayoutParams marginLayoutParameter)
            {
                marginLayoutParameter.TopMargin = _margins.Value.Top.GetValue();
                marginLayoutParameter.BottomMargin = _margins.Value.Bottom.GetValue();
                marginLayoutParameter.MarginStart = _margins.Value.Left.GetValue();
                marginLayoutParameter.MarginEnd = _margins.Value.Right.GetValue();

                // Assigning the params back lets the layout pick up the new margins.
                _containerElementAction.LayoutParameters = marginLayoutParameter;
            }
        }

        /// <summary>
        /// Updates Enabled and recomputes the dimmed alpha the same way SetUpButton does.
        /// </summary>
        private void OnEnabledChanged(object sender, bool enabled)
        {
            _button.Enabled = enabled;
            _button.Alpha = enabled ? 1f : DisabledAlpha;
        }

        private void ExecuteCommand(object sender, EventArgs e)
        {
            ((ICommand)_viewModel.Command)?.Execute(_viewModel.DataContext);
        }
    }
}
