/*
 * Draws a Material chip from a view model. The constructor inflates the layout and finds the chip.
 * SetUp copies the text, picks the icon and background color from the view model's status, and
 * makes this view the chip's click listener. OnClick then runs the view model's command.
 * SetMargins changes the chip's own margin layout params. OnClick reads the view model that SetUp
 * stored, and the listener is attached only inside SetUp.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Elements;
using Google.Android.Material.Chip;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementActionChipView : FrameLayout, View.IOnClickListener
    {
        /// <summary>
        /// Maps each status to its resources. A status missing from this table leaves the chip's
        /// icon and background as the layout defines them.
        /// </summary>
        private static readonly IDictionary<ContextualStatus, ChipResources> ContextualStatusResourceMappings =
            new Dictionary<ContextualStatus, ChipResources>
            {
                {ContextualStatus.Info, new ChipResources(Resource.Drawable.icon_status_information, Resource.Color.StatusInformationVariant)},
                {ContextualStatus.Success, new ChipResources(Resource.Drawable.icon_status_success, Resource.Color.StatusSuccessVariant)},
                {ContextualStatus.Warning, new ChipResources(Resource.Drawable.icon_status_warning, Resource.Color.StatusWarningVariant)},
                {ContextualStatus.Error, new ChipResources(Resource.Drawable.icon_status_error, Resource.Color.StatusErrorVariant)}
            };
        
        private ElementActionChipViewModel _viewModel;
        
        private readonly Chip _elementActionChip;

        public ElementActionChipView(Context context) : this(context, null)
        {
        }

        public ElementActionChipView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementActionChipView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {
        }

        public ElementActionChipView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Inflates into this view itself, so the lookup on the next line searches the inflated
            // children and must come after inflation.
            Inflate(Context, Resource.Layout.element_action_chip_view, this);
            _elementActionChip = FindViewById<Chip>(Resource.Id.ChipElementActionChip);
        }

        public void SetUp(ElementActionChipViewModel viewModel)
        {
            _viewModel = viewModel;

            _elementActionChip.ChipText = _viewModel.Text;
            
            // TryGetValue lets an unmapped status pass without throwing; only text and click
            // wiring are applied in that case.
            if (ContextualStatusResourceMappings.TryGetValue(_viewModel.Status, out var chipResources))
            {
                _elementActionChip.SetChipIconResource(chipResources.IconImageResource);
                _elementActionChip.SetChipBackgroundColorResource(chipResources.BackgroundColorResource);
            }

            // Clicks reach OnClick only after this line has run, so the stored view model is set
            // by then.
            _elementActionChip.SetOnClickListener(this);
        }

        public void SetMargins(ElementMargins margins)
        {
            // If the chip's parent gives layout params that carry no margins, the call returns and
            // changes nothing.
            if (_elementActionChip.LayoutParameters is not ViewGroup.MarginLayoutParams layoutParams)
            {
                return;
            }

            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            layoutParams.MarginStart = margins.Left.GetValue();
            layoutParams.MarginEnd = margins.Right.GetValue();

            // Assigning the params back makes the view request a new layout, so the new margins
            // take effect.
            _elementActionChip.LayoutParameters = layoutParams;
        }

        /// <summary>
        /// The task is not awaited, so the click handler returns at once; a null Command makes the
        /// click do nothing.
        /// </summary>
        public void OnClick(View v) =>
            _viewModel.Command?.ExecuteAsync().ConfigureAwait(false);

        /// <summary>
        /// Private holder for the icon and chip background color tied to one status.
        /// </summary>
        private sealed class ChipResources
        {
            public int IconImageResource { get; }
            public int BackgroundColorResource { get; }

            public ChipResources(int iconImageResource, int backgroundColorResource)
            {
                IconImageResource = iconImageResource;
                BackgroundColorResource = backgroundColorResource;
            }
        }
    }
}
