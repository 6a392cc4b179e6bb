/*
 * Draws a segmented progress bar with one segment per step, plus a progress label, bound to an
 * ElementStepCounterViewModel. SetUp rebuilds every segment as an empty FrameLayout in a
 * horizontal container, fills the first CurrentStep of them by adding a coloured child, writes the
 * label and subscribes to StepChanged. OnStepChanged then refreshes the label and either fills the
 * segment for the new step or clears the one for the previous step. Filled, empty and text colours
 * depend on the view model's Style: the Progress style uses colour resources, and the other style
 * uses a fixed colour for empty segments. All colour properties read _viewModel, so they work only
 * after SetUp.
 */
using System;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.Core.Content;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
	public class ElementStepCounterView : LinearLayout
    {
        private static readonly string UnfilledSegmentColorDarkStyle = "#657683";
        /// <summary>
        /// Length of the slide-in for a newly filled segment.
        /// </summary>
        private const int AnimationProgressDurationMilliseconds = 500;

        /// <summary>
        /// Bound by SetUp; replaced and unsubscribed when SetUp runs again.
        /// </summary>
        private ElementStepCounterViewModel _viewModel;

        private LinearLayout _layoutStepCounter;
        private LinearLayout _layoutStepBlockContainer;
        private TextView _labelStepCounterProgress;

        private Color SegmentFilledColor
        {
            get
            {
                return _viewModel.Style == StepCounterStyle.Progress
                    ? new Color(ContextCompat.GetColor(Context, Resource.Color.StatusSuccess))
                    : new Color(ContextCompat.GetColor(Context, Resource.Color.BrandPrimary));
            }
        }

        private Color SegmentEmptyColor
        {
            get
            {
                return _viewModel.Style == StepCounterStyle.Progress
                    ? new Color(ContextCompat.GetColor(Context, Resource.Color.Standard200))
                    : Color.ParseColor(UnfilledSegmentColorDarkStyle);
            }
        }

        private Color TextColor
        {
            get
            {
                return _viewModel.Style == StepCounterStyle.Progress
                    ? new Color(ContextCompat.GetColor(Context, Resource.Color.BrandSecondary))
                    : new Color(ContextCompat.GetColor(Context, Resource.Color.TextInverted));
            }
        }

        public ElementStepCounterView(Context context)
            : base(context)
        {
            Initialize(context);
        }

        public ElementStepCounterView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize(context);
        }

        public ElementStepCounterView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        public void SetUp(ElementStepCounterViewModel viewModel)
        {
            // Detaching from the old view model stops its step changes from altering these
            // segments.
            if (_viewModel != null)
            {
                _viewModel.StepChanged -= OnStepChanged;
            }

            _viewModel = viewModel;

            // Clearing first means a second SetUp with a different step count rebuilds the bar
            // instead of appending to the old segments.
            _layoutStepBlockContainer.RemoveAllViews();

            for (int count = 0; count < _viewModel.NumberOfSteps; count++)
            {
                AddProgressBlock(count);
            }

            // Fills indices 0 to CurrentStep - 1. For example, NumberOfSteps 5 and CurrentStep 3
            // fill segments 0, 1 and 2. CurrentStep is expected not to exceed NumberOfSteps, since
            // each filled index needs an existing segment.
            for (int count = 0; count < _viewModel.CurrentStep; count++)
            {
                FillProgressBlock(count);
            }

            SetUpProgressText();

            _viewModel.StepChanged -= OnStepChanged;
            _viewModel.StepChanged += OnStepChanged;
        }

        public void SetMargins(ElementMargins margins)
        {
            if (_layoutStepCounter.LayoutParameters is ViewGroup.MarginLayoutParams layout)
            {
                layout.TopMargin = margins.Top.GetValue();
                layout.BottomMargin = margins.Bottom.GetValue();
                layout.MarginStart = margins.Left.GetValue();
                layout.MarginEnd = margins.Right.GetValue();

                _layoutStepCounter.LayoutParameters = layout;
            }
        }

		private void Initialize(Context context)
        {
            Inflate(context, Resource.Layout.element_step_counter, this);

            _layoutStepCounter = FindViewById<LinearLayout>(Resource.Id.LayoutStepCounter);
            _layoutStepBlockContainer = FindViewById<LinearLayout>(Resource.Id.LayoutStepBlockContainer);
            _labelStepCounterProgress = FindViewById<TextView>(Resource.Id.LabelStepCounterProgress);
        }

        private void AddProgressBlock(int blockCount)
        {
            // Zero width with weight 1 makes all segments share the container's width equally.
            var layoutProgressBlockContainerParams = new LayoutParams(0, LayoutParams.MatchParent, 1.0f);

            // Every segment except the last gets an end margin as the gap. With 4 steps, indices 0
            // to 2 get PaddingSuperSmall and index 3 gets 0.
            var blockContainerMargin = blockCount < _viewModel.NumberOfSteps - 1 ?
                Context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSuperSmall) : 0;

            var progressBlockContainer = new FrameLayout(Context)
            {
                LayoutParameters = layoutProgressBlockContainerParams
            };

            progressBlockContainer.SetBackgroundColor(SegmentEmptyColor);

            // The cast holds because these are LinearLayout parameters, which carry margins.
            var layout = (ViewGroup.MarginLayoutParams)progressBlockContainer.LayoutParameters;

            layout.SetMargins(0, 0, blockContainerMargin, 0);

            progressBlockContainer.LayoutParameters = layout;

            _layoutStepBlockContainer.AddView(progressBlockContainer);
        }

        private void FillProgressBlock(int blockCounter)
        {
            // Index is zero-based here, unlike EmptyProgressBlock, which takes a step number.
            var progressBlockContainer = (ViewGroup)_layoutStepBlockContainer.GetChildAt(blockCounter);

            var progressBlock = new View(Context)
            {
                LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent),
                Visibility = ViewStates.Invisible
            };

            // The segment container keeps the empty colour as its background, and this full-size
            // child covers it with the filled colour.
            progressBlock.SetBackgroundColor(SegmentFilledColor);
            progressBlockContainer.AddView(progressBlock);

            // Only the segment for the current step animates, and only when IsAnimated. It slides
            // from one segment width to the left into place, and FillAfter keeps it at its end
            // position.
            if (blockCounter == _viewModel.CurrentStep - 1 && _viewModel.IsAnimated)
            {
                var animation = new TranslateAnimation(
                    Dimension.RelativeToParent, -1,
                    Dimension.RelativeToParent, 0,
                    Dimension.RelativeToParent, 0,
                    Dimension.RelativeToParent, 0);

                animation.Duration = AnimationProgressDurationMilliseconds;
                animation.FillAfter = true;

                progressBlock.StartAnimation(animation);
            }

            progressBlock.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Takes a one-based step number, so step n clears index n - 1; for example, previousStep 3
        /// clears index 2. Removing the fill child shows the container's empty background again.
        /// </summary>
        private void EmptyProgressBlock(int blockCounter)
        {
            var progressBlockContainer = (ViewGroup)_layoutStepBlockContainer.GetChildAt(blockCounter - 1);

            progressBlockContainer.RemoveAllViews();
        }

        /// <summary>
        /// Bolds the part of StepCounterProgressText that follows the first occurrence of
        /// ProgressText. If ProgressText starts at index 0 with length 6 in a 20-character string,
        /// the bold span covers indices 6 to 20.
        /// </summary>
        private void SetUpProgressText()
        {
            var counterProgressString = _viewModel.StepCounterProgressText;
            var stepProgressString = _viewModel.ProgressText;

            var stepProgressLabelSpannable = new SpannableString(counterProgressString);

            int targetIndex = counterProgressString.IndexOf(stepProgressString, StringComparison.Ordinal);
            int stepProgressEndIndex = targetIndex + stepProgressString.Length;

            stepProgressLabelSpannable.SetSpan(new StyleSpan(TypefaceStyle.Bold), stepProgressEndIndex, counterProgressString.Length, SpanTypes.ExclusiveExclusive);

            _labelStepCounterProgress.SetText(stepProgressLabelSpannable, TextView.BufferType.Spannable);
            _labelStepCounterProgress.SetTextColor(TextColor);
        }

        /// <summary>
        /// previousStep is the step before the change. Moving forward fills index CurrentStep - 1,
        /// which also animates when IsAnimated. Moving back clears the previous step's segment.
        /// Each event adds or clears one segment.
        /// </summary>
        private void OnStepChanged(object sender, int previousStep)
        {
            SetUpProgressText();

            if (_viewModel.CurrentStep > previousStep)
            {
                FillProgressBlock(_viewModel.CurrentStep - 1);
            }
            else
            {
                EmptyProgressBlock(previousStep);
            }
        }
    }
}
