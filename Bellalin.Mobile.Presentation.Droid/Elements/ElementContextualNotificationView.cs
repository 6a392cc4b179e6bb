/*
 * Shows a status banner with an icon, a message, up to two text actions and an optional close
 * button, all set from a view model in SetUp. The static status table gives the icon and, outside
 * dark mode, the border colour of a rounded background. Tapping close starts the dismiss animation
 * with this view as its listener and tells the view model at once. OnAnimationEnd then hides the
 * view, and EnsureIsOnScreen undoes that hidden state so the same instance can be shown again.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Content;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementContextualNotificationView : ConstraintLayout, Animation.IAnimationListener
    {
        /// <summary>
        /// Maps each status to its icon drawable and border colour. SetUp reads it with
        /// TryGetValue, so a status with no entry leaves the icon image as it was.
        /// </summary>
        private static readonly IDictionary<ContextualStatus, ContextualStatusResources> ContextualStatusResourceMappings = new Dictionary<ContextualStatus, ContextualStatusResources>
        {
            {
                ContextualStatus.Information,
                new ContextualStatusResources(Resource.Drawable.icon_status_information,
                    Resource.Color.StatusInformation)
            },
            {
                ContextualStatus.Success,
                new ContextualStatusResources(Resource.Drawable.icon_status_success, Resource.Color.StatusSuccess)
            },
            {
                ContextualStatus.Warning,
                new ContextualStatusResources(Resource.Drawable.icon_status_warning, Resource.Color.StatusWarning)
            },
            {
                ContextualStatus.Error,
                new ContextualStatusResources(Resource.Drawable.icon_status_error, Resource.Color.StatusError)
            }
        };

        /// <summary>
        /// Child views are cached once from the inflated layout. SetUp changes only their content
        /// and visibility.
        /// </summary>
        private readonly ImageView _contextualStatusImage;
        private readonly ImageButton _closeButton;
        private readonly TextView _mainTextView;
        private readonly TextView _leadingAction;
        private readonly TextView _trailingAction;

        /// <summary>
        /// Kept after SetUp so the close handler can notify the view model.
        /// </summary>
        private ElementContextualNotificationViewModel _viewModel;

        public ElementContextualNotificationView(Context context) : this(context, null)
        {
        }

        public ElementContextualNotificationView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementContextualNotificationView(Context context, IAttributeSet attrs, int defStyleAttr) : this(
            context, attrs, defStyleAttr, 0)
        {
        }

        /// <summary>
        /// Each shorter constructor forwards here with null attributes and zero style values. The
        /// layout is inflated into this view before the child lookups, which would find nothing
        /// otherwise.
        /// </summary>
        public ElementContextualNotificationView(Context context, IAttributeSet attrs, int defStyleAttr,
            int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.element_contextual_notification_view, this);
            _contextualStatusImage = FindViewById<ImageView>(Resource.Id.ImageElementContextualStatus);
            _closeButton = FindViewById<ImageButton>(Resource.Id.CloseElementContextualStatus);
            _mainTextView = FindViewById<TextView>(Resource.Id.LabelElementContextualStatus);
            _leadingAction = FindViewById<TextView>(Resource.Id.LeadingActionElementContextualStatus);
            _trailingAction = FindViewById<TextView>(Resource.Id.TrailingActionElementContextualStatus);
        }

        public void SetUp(ElementContextualNotificationViewModel viewModel)
        {
            _viewModel = viewModel;

            _mainTextView.SetTextAndFont(
                viewModel.Text,
                Presentation.Models.FontStyle.Tertiary);

            if (ContextualStatusResourceMappings.TryGetValue(viewModel.Status,
                out ContextualStatusResources contextualStatusResources))
            {
                _contextualStatusImage.SetImageResource(contextualStatusResources.IconResource);
            }

            // In dark mode the background keeps its rounded shape and fill but has no outline.
            // Otherwise the outline takes the status colour; for example, Error gives StatusError.
            if (viewModel.IsDarkMode)
            {
                ClearContainerBorder();
            }
            else
            {
                SetContainerBorder(contextualStatusResources.BorderColorResource);
            }

            // An action is shown only when it exists and its Item1 text is non-empty. Item1 is
            // passed as the shown text and as the only entry of the list, and Item2 is handed on
            // unchanged.
            if (viewModel.LeadingAction != null && viewModel.LeadingAction.Item1.IsNotNullOrEmpty())
            {
                _leadingAction.SetUpClickableTextView(viewModel.LeadingAction.Item1, viewModel.LeadingAction.Item1,
                    viewModel.LeadingAction.Item2, new List<string>
                    {
                        viewModel.LeadingAction.Item1
                    });
            }
            else
            {
                _leadingAction.Visibility = ViewStates.Gone;
            }

            if (viewModel.TrailingAction != null && viewModel.TrailingAction.Item1.IsNotNullOrEmpty())
            {
                _trailingAction.SetUpClickableTextView(viewModel.TrailingAction.Item1, viewModel.TrailingAction.Item1,
                    viewModel.TrailingAction.Item2, new List<string>
                    {
                        viewModel.TrailingAction.Item1
                    });
            }
            else
            {
                _trailingAction.Visibility = ViewStates.Gone;
            }

            if (!viewModel.IsDismissible)
            {
                _closeButton.Visibility = ViewStates.Gone;
            }
            else
            {
                // Removing before adding keeps a single subscription however often SetUp runs, so
                // one tap starts one animation and sends one close request.
                _closeButton.Click -= CloseButtonOnClick;
                _closeButton.Click += CloseButtonOnClick;
            }

            if (!viewModel.ShowIcon)
            {
                _contextualStatusImage.Visibility = ViewStates.Gone;
            }

            // Redraws with the new background and content.
            Invalidate();
        }

        private void CloseButtonOnClick(object sender, System.EventArgs e)
        {
            // The close request reaches the view model as soon as the animation starts, not when
            // it ends. Hiding waits for OnAnimationEnd, through the listener set here.
            Animation animation = AnimationUtils.LoadAnimation(Context, Resource.Animation.contextual_notification_dismiss);
            animation.SetAnimationListener(this);
            StartAnimation(animation);
            _viewModel?.OnUserRequestedClose();
        }

        public void SetMargins(ElementMargins margins)
        {
            // Margins apply only when the parent gave margin-aware layout parameters. Assigning
            // them back to LayoutParameters makes the view lay out again with the new values.
            if (LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();

                LayoutParameters = layoutParams;
            }
        }

        /// <summary>
        /// Reverses a dismissal: it sets opacity to 1, removes any horizontal offset and replaces
        /// the Gone from OnAnimationEnd with Visible, then asks for a new layout pass.
        /// </summary>
        public void EnsureIsOnScreen()
        {
            Alpha = 1;
            TranslationX = 0;
            Visibility = ViewStates.Visible;

            RequestLayout();
        }

        /// <summary>
        /// Called when the dismiss animation started in CloseButtonOnClick ends. Gone also frees
        /// the space the banner took in its parent.
        /// </summary>
        public void OnAnimationEnd(Animation animation)
        {
            Visibility = ViewStates.Gone;
        }

        public void OnAnimationRepeat(Animation animation)
        {
        }

        public void OnAnimationStart(Animation animation)
        {
        }

        /// <summary>
        /// Builds a rounded card background with a BackgroundPrimary fill and a stroke as thick as
        /// a divider in the given colour. It replaces any earlier background.
        /// </summary>
        private void SetContainerBorder(int colorResource)
        {
            var drawable = new GradientDrawable();

            int cornerRadius = Resources.GetDimensionPixelSize(Resource.Dimension.CornerRadiusCard);
            var bgColor = ContextCompat.GetColorStateList(
                Context,
                Resource.Color.BackgroundPrimary);
            var strokeSize = Resources.GetDimensionPixelSize(Resource.Dimension.HeightDivider);
            var strokeColor = ContextCompat.GetColorStateList(
                Context,
                colorResource);

            drawable.SetCornerRadius(cornerRadius);
            drawable.SetColor(bgColor);
            drawable.SetStroke(strokeSize, strokeColor);

            Background = drawable;
        }

        /// <summary>
        /// Same shape and fill as SetContainerBorder, but the stroke has zero width, so no outline
        /// is drawn.
        /// </summary>
        private void ClearContainerBorder()
        {
            var drawable = new GradientDrawable();

            int cornerRadius = Resources.GetDimensionPixelSize(Resource.Dimension.CornerRadiusCard);
            var bgColor = ContextCompat.GetColorStateList(
                Context,
                Resource.Color.BackgroundPrimary);
            var strokeSize = 0;

            drawable.SetCornerRadius(cornerRadius);
            drawable.SetColor(bgColor);
            drawable.SetStroke(strokeSize, null);

            Background = drawable;
        }

        /// <summary>
        /// Pairs the icon drawable id with the border colour id for one status.
        /// </summary>
        private sealed class ContextualStatusResources
        {
            public ContextualStatusResources(int iconResource, int borderColorResource)
            {
                IconResource = iconResource;
                BorderColorResource = borderColorResource;
            }

            public int IconResource { get; }

            public int BorderColorResource { get; }
        }
    }
}
