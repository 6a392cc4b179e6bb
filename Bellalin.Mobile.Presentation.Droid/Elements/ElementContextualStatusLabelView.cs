/*
 * Shows a status box with an icon and a text label. The view model's status picks an icon drawable
 * and a border colour from a static map. The border colour is applied to a gradient layer of the
 * container's background. The text and its style are set on every call. A status missing from the
 * map leaves the icon and border as they already were.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Content;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementContextualStatusLabelView : FrameLayout
    {
        private readonly ConstraintLayout _containerElementContextualStatus;
        private readonly ImageView _imageElementContextualStatus;
        private readonly TextView _labelElementContextualStatus;

        public ElementContextualStatusLabelView(Context context) : this(context, null)
        {
        }

        public ElementContextualStatusLabelView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementContextualStatusLabelView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context,
            attrs, defStyleAttr, 0)
        {
        }

        public ElementContextualStatusLabelView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            :
            base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.element_contextual_status_label_view, this);
            _containerElementContextualStatus =
                FindViewById<ConstraintLayout>(Resource.Id.ContainerElementContextualStatus);
            _imageElementContextualStatus = FindViewById<ImageView>(Resource.Id.ImageElementContextualStatus);
            _labelElementContextualStatus = FindViewById<TextView>(Resource.Id.LabelElementContextualStatus);
        }

        public void SetUp(ElementContextualStatusLabelViewModel viewModel)
        {
            // Statuses not in the map skip this block, so the icon and border from the layout or
            // an earlier SetUp stay in place.
            if (ContextualStatusResourceMappings.TryGetValue(viewModel.Status, out var resources))
            {
                _imageElementContextualStatus.SetImageResource(resources.IconResource);
                SetContainerBorder(resources.BorderColorResource);
            }

            // Text and style are applied whether or not the status matched.
            _labelElementContextualStatus.Text = viewModel.Text;
            _labelElementContextualStatus.SetStyle(viewModel.TextStyle);
        }

        public void SetMargins(ElementMargins margins)
        {
            // The null-conditional makes this a no-op when the container or its params are missing
            // or lack margin support.
            if (_containerElementContextualStatus?.LayoutParameters is MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                _containerElementContextualStatus.LayoutParameters = layoutParams;
            }
        }

        /// <summary>
        /// Only changes the border when the background is a layer list that holds a gradient layer
        /// with the expected id, or is the gradient layer kept from an earlier call; otherwise the
        /// background stays as it is.
        /// </summary>
        private void SetContainerBorder(int colorResource)
        {
            // Mutate gives this view its own drawable state, so changing the stroke does not alter
            // other views built from the same background resource.
            var background = _containerElementContextualStatus.Background?.Mutate();
            var backgroundContextualStatus = background is LayerDrawable layerDrawable
                ? layerDrawable.FindDrawableByLayerId(Resource.Id.BackgroundContextualStatus) as GradientDrawable
                : background as GradientDrawable;
            if (backgroundContextualStatus != null)
            {
                // The border is as thick as the divider height dimension, in pixels.
                var borderWidth = Resources.GetDimensionPixelSize(Resource.Dimension.HeightDivider);
                backgroundContextualStatus.SetStroke(borderWidth, ContextCompat.GetColorStateList(Context,
                    colorResource));
                // After this the background is the gradient alone, so a later call finds it
                // through the plain GradientDrawable branch above.
                _containerElementContextualStatus.Background = backgroundContextualStatus;
            }
        }

        /// <summary>
        /// Covers four statuses: Information, Success, Warning and Error, each with its own icon
        /// drawable and colour resource.
        /// </summary>
        private static readonly IDictionary<ContextualStatus, ContextualStatusResources> ContextualStatusResourceMappings = new Dictionary<ContextualStatus, ContextualStatusResources>
        {
            { ContextualStatus.Information, new ContextualStatusResources(Resource.Drawable.icon_status_information, Resource.Color.StatusInformation) },
            { ContextualStatus.Success, new ContextualStatusResources(Resource.Drawable.icon_status_success, Resource.Color.StatusSuccess) },
            { ContextualStatus.Warning, new ContextualStatusResources(Resource.Drawable.icon_status_warning, Resource.Color.StatusWarning) },
            { ContextualStatus.Error, new ContextualStatusResources(Resource.Drawable.icon_status_error, Resource.Color.StatusError)}
        };
        
        /// <summary>
        /// Resource ids only; SetUp turns them into an image and a border colour.
        /// </summary>
        private sealed class ContextualStatusResources
        {
            public int IconResource { get; }

            public int BorderColorResource { get; }

            public ContextualStatusResources(int iconResource, int borderColorResource)
            {
                IconResource = iconResource;
                BorderColorResource = borderColorResource;
            }
        }
    }
}
