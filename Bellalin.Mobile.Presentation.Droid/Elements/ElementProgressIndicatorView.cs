/*
 * Draws a step progress indicator: one horizontal bar per title, with the title under it, bars
 * filled for steps before the current one and spread evenly across the width. SetUp builds every
 * step into the inner constraint container, then, when there are at least two steps, chains the
 * bars from left to right and optionally animates the current step filling up. CurrentStep is
 * one-based throughout, so step n uses index n - 1. SetUp clears the list of bars but not the
 * container's children, so a second call adds a new set of views beside the old ones.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Animation;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Content;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements;

public class ElementProgressIndicatorView : FrameLayout
{
    /// <summary>
    /// Each bar runs from 0 to this value and starts either empty or full; the animation counts
    /// from 0 up to it.
    /// </summary>
    private const int MaxProgressValue = 1000;

    private readonly ConstraintLayout _containerProgressIndicator;
    /// <summary>
    /// Holds the bars in step order; the chain and the animation read it by index.
    /// </summary>
    private readonly IList<ProgressBar> _stepViews = new List<ProgressBar>();
    private ElementProgressIndicatorViewModel _viewModel;

    public ElementProgressIndicatorView(Context context) : this(context, null)
    {
    }

    public ElementProgressIndicatorView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
    {
    }

    public ElementProgressIndicatorView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs,
        defStyleAttr, 0)
    {
    }

    public ElementProgressIndicatorView(
        Context context,
        IAttributeSet attrs,
        int defStyleAttr,
        int defStyleRes) : base(
        context,
        attrs,
        defStyleAttr,
        defStyleRes)
    {
        Inflate(Context, Resource.Layout.element_progress_indicator_view, this);
        _containerProgressIndicator = FindViewById<ConstraintLayout>(Resource.Id.ContainerProgressIndicator)!;
    }

    public void SetUp(ElementProgressIndicatorViewModel viewModel)
    {
        _viewModel = viewModel;
        _stepViews.Clear();

        // Each title becomes one step, so an empty Titles list adds nothing.
        for (var i = 0; i < _viewModel.Titles.Count; i++)
            AddStepIndicator(i);


        // A single bar is not chained, so it keeps only the constraints from AddStepIndicator, and
        // the animation, which is started from CreateHorizontalChain, never runs for it.
        if (_stepViews.Count > 1)
            CreateHorizontalChain();
    }

    public void SetMargins(ElementMargins margins)
    {
        if (_containerProgressIndicator.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
        {
            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            layoutParams.MarginStart = margins.Left.GetValue();
            layoutParams.MarginEnd = margins.Right.GetValue();
            _containerProgressIndicator.LayoutParameters = layoutParams;
        }
    }

    private void AddStepIndicator(int index)
    {
        // The unfilled track uses the light divider colour and the filled part the success colour.
        var stepUnselectedColor =
            ColorStateList.ValueOf(
                new Color(ContextCompat.GetColor(Context, Resource.Color.DividerLight)));
        var stepSelectedColor =
            ColorStateList.ValueOf(
                new Color(ContextCompat.GetColor(Context, Resource.Color.StatusSuccess)));

        // Width 0 leaves the width to the constraints, and steps before the current one start
        // full: with CurrentStep 3, indices 0 and 1 get 1000 and index 2 onwards get 0. The
        // FrameLayout params are converted by the container when AddView runs, which is why the
        // check below finds ConstraintLayout params.
        var stepView = new ProgressBar(
            Context,
            null,
            0,
            Resource.Style.Widget_AppCompat_ProgressBar_Horizontal)
        {
            Id = GenerateViewId(),
            LayoutParameters = new FrameLayout.LayoutParams(
                0,
                Context.Resources!.GetDimensionPixelSize(Resource.Dimension.HeightTabIndicator))
            {
            },
            BackgroundTintList = stepUnselectedColor,
            ProgressTintList = stepSelectedColor,
            Max = MaxProgressValue,
            Progress = index < _viewModel.CurrentStep - 1 ? MaxProgressValue : 0
        };

        _stepViews.Add(stepView);
        _containerProgressIndicator.AddView(stepView);

        if (stepView.LayoutParameters is ConstraintLayout.LayoutParams layoutParams)
        {
            // Only bars after the first get the small left gap, so gaps fall between bars and
            // never at the left edge.
            var leftMargin = index > 0 ? Context.Resources!.GetDimensionPixelSize(Resource.Dimension.PaddingSuperSmall) : 0;
            layoutParams.SetMargins(leftMargin, 0, 0, 0);
            stepView.LayoutParameters = layoutParams;
        }

        // Only the current step's title gets the semi-bold style; with CurrentStep 2 that is index
        // 1.
        var stepTextAppearanceId = index == _viewModel.CurrentStep - 1
            ? Resource.Style.OverlineText_SemiBold_Secondary_Center
            : Resource.Style.OverlineText_Regular_Standard_Center;

        // The text style is passed as the constructor's default style resource.
        var stepTextView = new TextView(Context, null, 0, stepTextAppearanceId)
        {
            Id = GenerateViewId(),
            Text = _viewModel.Titles[index]
        };

        // Added without params, so the container supplies its default ones, which the check below
        // then adjusts with a top gap.
        _containerProgressIndicator.AddView(stepTextView);

        if (stepTextView.LayoutParameters is ConstraintLayout.LayoutParams textLayoutParams)
        {
            var topMargin = Context.Resources!.GetDimensionPixelSize(Resource.Dimension.PaddingExtraSmall);
            textLayoutParams.SetMargins(0, topMargin, 0, 0);
            stepTextView.LayoutParameters = textLayoutParams;
        }

        // The title is tied to its bar's start and end so it centres beneath the bar, and its
        // bottom is tied to the container's bottom. Cloning after both AddView calls includes the
        // new views in the snapshot.
        var constraintSet = new ConstraintSet();
        constraintSet.Clone(_containerProgressIndicator);
        constraintSet.Connect(
            stepTextView.Id,
            ConstraintSet.Start,
            stepView.Id,
            ConstraintSet.Start);

        constraintSet.Connect(
            stepTextView.Id,
            ConstraintSet.Top,
            stepView.Id,
            ConstraintSet.Bottom);

        constraintSet.Connect(
            stepTextView.Id,
            ConstraintSet.End,
            stepView.Id,
            ConstraintSet.End);

        constraintSet.Connect(
            stepTextView.Id,
            ConstraintSet.Bottom,
            ConstraintSet.ParentId,
            ConstraintSet.Bottom);

        constraintSet.ApplyTo(_containerProgressIndicator);
    }

    private void CreateHorizontalChain()
    {
        var constraintSet = new ConstraintSet();
        constraintSet.Clone(_containerProgressIndicator);

        // Each bar's top is tied to the container's top and its left to the previous bar's right;
        // the first bar is tied to the container's left.
        View previousView = null;
        foreach (var stepView in _stepViews)
        {
            constraintSet.Connect(
                stepView.Id,
                ConstraintSet.Top,
                ConstraintSet.ParentId,
                ConstraintSet.Top);

            constraintSet.Connect(
                stepView.Id,
                ConstraintSet.Left,
                previousView == null ? ConstraintSet.ParentId : previousView.Id,
                previousView == null ? ConstraintSet.Left : ConstraintSet.Right);

            previousView = stepView;
        }

        // Equal weights of 1 give every bar, whose width is 0, the same share of the width; with
        // four steps each gets a quarter minus the gaps.
        var cachedChainViewIds = _stepViews.Select(v => v.Id).ToArray();
        var cachedSpreads = Enumerable.Repeat(1f, cachedChainViewIds.Length).ToArray();
        // Tying the last bar's right to the container's right closes the chain at the right edge.
        constraintSet.Connect(
            _stepViews.Last().Id,
            ConstraintSet.Right,
            ConstraintSet.ParentId,
            ConstraintSet.Right);

        constraintSet.CreateHorizontalChain(
            ConstraintSet.ParentId,
            ConstraintSet.Left,
            ConstraintSet.ParentId,
            ConstraintSet.Right,
            cachedChainViewIds,
            cachedSpreads,
            ConstraintSet.ChainSpread);

        constraintSet.ApplyTo(_containerProgressIndicator);

        // The animation starts only after the chain is applied, so the bars are in place before
        // one fills.
        if (_viewModel.IsAnimated)
            AnimateStepProgression();
    }

    private void AnimateStepProgression()
    {
        // CurrentStep is one-based; a value below 1 or above the number of steps gives an index
        // outside the list and throws.
        var currentStepView = _stepViews[_viewModel.CurrentStep - 1];

        // The same timing value serves as both the delay and the duration, so the bar starts
        // filling one period after Start and is full after two.
        var animationDuration = Context!.Resources!.GetInteger(Resource.Integer.TimingDefault);
        // The current bar was created at 0 since only earlier steps start full, so it animates
        // from empty to full.
        var animator = ObjectAnimator.OfInt(currentStepView, "Progress", 0, MaxProgressValue);

        animator.SetDuration(animationDuration);
        animator.SetInterpolator(new DecelerateInterpolator());
        animator.StartDelay = animationDuration;
        animator.Start();
    }
}
