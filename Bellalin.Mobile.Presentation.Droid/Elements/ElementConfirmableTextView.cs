/*
 * Shows a text label with a status icon beside it, both driven by an
 * ElementConfirmableTextViewModel. Initialize inflates the layout and caches the container, label
 * and icon views once per construction, and SetUp binds a view model: it styles and fills the
 * label, subscribes to the model's status event and draws the first icon. Later status changes go
 * through the event to SetIcon, which looks the status up in _iconIds and loads that drawable with
 * the stored context. SetUp must run before any status change reaches this view, because SetIcon
 * needs both _context and _viewModel.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.EmbeddedLink;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Models;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Content;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementConfirmableTextView : FrameLayout
    {
        private ConstraintLayout _containerLayout;
        private EmbeddedLinkTextView _label;
        private ImageView _iconContainer;
        private Context _context;
        private ElementConfirmableTextViewModel _viewModel;

        /// <summary>
        /// Maps each status to its drawable resource. SetIcon reads it with the indexer, so a
        /// status with no entry here would make the lookup throw KeyNotFoundException.
        /// </summary>
        private readonly IDictionary<ConfirmationStatus, int> _iconIds = new Dictionary<ConfirmationStatus, int>
        {
            { ConfirmationStatus.Default, Resource.Drawable.confirmable_text_default_icon },
            { ConfirmationStatus.Bullet, Resource.Drawable.confirmable_text_bullet_icon },
            { ConfirmationStatus.Confirmed, Resource.Drawable.confirmable_text_confirmed_icon },
            { ConfirmationStatus.Denied, Resource.Drawable.confirmable_text_denied_icon },
        };

        public ElementConfirmableTextView(Context context) : base(context)
        {
            Initialize(context);
        }

        public ElementConfirmableTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public void SetUp(Context context, ElementConfirmableTextViewModel viewModel)
        {
            // Detaches from the previously bound model so it can no longer change this view's icon
            // after a rebind.
            if (_viewModel != null)
            {
                _viewModel.ConfirmationStatusChanged -= OnConfirmationStatusChanged;
            }

            _context = context;
            _viewModel = viewModel;
            // Removing before adding keeps the handler attached once, even if the same model is
            // bound twice.
            viewModel.ConfirmationStatusChanged -= OnConfirmationStatusChanged;
            viewModel.ConfirmationStatusChanged += OnConfirmationStatusChanged;
            _label.SetStyle(viewModel.Style);
            // Runs after SetStyle, so the fixed TableDivider font is applied on top of whatever
            // the model's style set.
            _label.SetFont(FontStyle.TableDivider);
            _label?.Initialize(
                text: viewModel.Text,
                linksWithCommands: viewModel.Links,
                boldTextList: viewModel.BoldText);

            // Draws the icon for the current status right away, because the event only fires on
            // later changes.
            SetIcon();
        }

        public void SetMargins(ElementMargins margins)
        {
            // The container's layout parameters must be MarginLayoutParams; the `as` cast yields
            // null for any other type.
            var layoutParams = _containerLayout.LayoutParameters as ViewGroup.MarginLayoutParams;
            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            layoutParams.MarginStart = margins.Left.GetValue();
            layoutParams.MarginEnd = margins.Right.GetValue();
            // Assigning the parameters back is what makes Android apply the new margins on the
            // next layout pass.
            _containerLayout.LayoutParameters = layoutParams;
        }

        private void Initialize(Context context)
        {
            Inflate(context, Resource.Layout.element_confirmable_text, this);
            _containerLayout = FindViewById<ConstraintLayout>(Resource.Id.LayoutConfirmableTextContainer);
            _label = FindViewById<EmbeddedLinkTextView>(Resource.Id.LabelConfirmableText);
            _iconContainer = FindViewById<ImageView>(Resource.Id.ImageConfirmableTextIcon);
        }

        private void OnConfirmationStatusChanged(object sender, ConfirmationStatus e) =>
            SetIcon();

        private void SetIcon() =>
            _iconContainer.SetImageDrawable(ContextCompat.GetDrawable(_context, _iconIds[_viewModel.ConfirmationStatus]));
    }
}
