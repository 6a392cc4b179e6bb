/*
 * Draws a horizontal bar split into coloured segments whose widths follow each segment's
 * percentage, where tapping a segment makes it taller. ElementHorizontalBarView creates one
 * BarSegmentView per segment view model inside an inner LinearLayout. It adds each segment to that
 * container before calling its SetUp, because SetUp edits the layout params the container assigns
 * on AddView. Each segment wraps one embedded view that carries the rounded coloured background.
 * Expanding removes that view's top and bottom margins, and a LayoutTransition animates the
 * change. A click collapses every sibling first, so at most one segment ends up expanded.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementHorizontalBarView : LinearLayout
    {
        private LinearLayout _container;

        public ElementHorizontalBarView(Context context) : base(context)
        {
            Initialize();
        }

        public void SetUp(ElementHorizontalBarViewModel viewModel)
        {
            foreach (var segmentVm in viewModel.Segments)
            {
                var barSegmentView = new BarSegmentView(Context);
                // AddView must come before SetUp, because the container gives the segment default
                // LinearLayout params, which BarSegmentView.SetUp casts and edits.
                _container.AddView(barSegmentView);
                barSegmentView.SetUp(segmentVm, viewModel);
            }
        }

        /// <summary>
        /// Margins go on the inner container rather than on this view, so the bar is inset within
        /// this layout.
        /// </summary>
        public void SetMargins(ElementMargins margins)
        {
            // The cast works because this LinearLayout converted the plain ViewGroup params from
            // Initialize into its own margin-capable params when the container was added.
            var layoutParams = (MarginLayoutParams)_container.LayoutParameters;
            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            layoutParams.MarginStart = margins.Left.GetValue();
            layoutParams.MarginEnd = margins.Right.GetValue();

            _container.LayoutParameters = layoutParams;
        }

        private void Initialize()
        {
            // The container fills the width and wraps the segment height, and its default
            // horizontal orientation puts segments side by side.
            _container = new LinearLayout(Context) { LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) };

            AddView(_container);
        }
    }

    public class BarSegmentView : LinearLayout
    {
        /// <summary>
        /// This is the duration in milliseconds for the Changing layout transition.
        /// </summary>
        private const int AnimationDuration = 200;
        
        private View _embeddedView;
        
        private HorizontalBarSegmentViewModel _viewModel;
        /// <summary>
        /// This is the collapsed vertical inset of the embedded view. It is read once in Initialize
        /// and restored by ToggleSegmentExpansion.
        /// </summary>
        private int _topBottomMarginPx;

        public BarSegmentView(Context context) : base(context)
        {
            Initialize();
        }

        public void SetUp(HorizontalBarSegmentViewModel viewModel, ElementHorizontalBarViewModel parentVm)
        {
            _viewModel = viewModel;
            
            var layoutParams = (LayoutParams)LayoutParameters;
            // With zero width, the container splits its width by weight, so percentages of 25 and
            // 75 give a quarter and three quarters of the bar.
            layoutParams.Width = 0;
            layoutParams.Height = Context.Resources.GetDimensionPixelSize(Resource.Dimension.BarSegmentHeight);
            layoutParams.Weight = viewModel.Percentage;
            LayoutParameters = layoutParams;

            var topAndBottomMarginsPx = _topBottomMarginPx;
            var startAndEndMarginsPx = Context.Resources.GetDimensionPixelSize(Resource.Dimension.BarSegmentStartEndMargin);
            var embeddedViewLayoutParams = (MarginLayoutParams)_embeddedView.LayoutParameters;
            // Rounded ends get no horizontal margin, so the bar's outer edges are flush, while
            // every other side gets the start/end margin that leaves a gap between neighbours.
            embeddedViewLayoutParams.SetMargins(
                    viewModel.ShouldRoundStart ? 0 : startAndEndMarginsPx,
                    topAndBottomMarginsPx,
                    viewModel.ShouldRoundEnd ? 0 : startAndEndMarginsPx,
                    topAndBottomMarginsPx);
            _embeddedView.LayoutParameters = embeddedViewLayoutParams;
            _embeddedView.Background = CreateDrawable();

            _embeddedView.Click += (sender, args) =>
            {
                // This is read before CollapseAllSegments so the toggle uses the state from before
                // that call, and clicking an already expanded segment collapses it.
                var shouldExpand = !_viewModel.IsExpanded;
                
                parentVm.CollapseAllSegments();
                _viewModel.SetIsExpanded(shouldExpand);

                // Every BarSegmentView in the container, this one included, is reset to collapsed
                // margins, and only then is this segment expanded if needed.
                if (Parent is ViewGroup parent)
                {
                    for (var i = 0; i < parent.ChildCount; i++)
                    {
                        (parent.GetChildAt(i) as BarSegmentView)?.ToggleSegmentExpansion(false);
                    }
                }
                ToggleSegmentExpansion(shouldExpand);
            };
        }
        
        private void Initialize()
        {
            _topBottomMarginPx = Context.Resources.GetDimensionPixelSize(Resource.Dimension.BarSegmentTopBottomMargin);
            
            LayoutTransition = new LayoutTransition();
            // The Changing type animates size changes inside this view when the embedded view's
            // margins change.
            LayoutTransition.EnableTransitionType(LayoutTransitionType.Changing);
            LayoutTransition.SetDuration(AnimationDuration);

            _embeddedView = new View(Context);
            AddView(_embeddedView, new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
        }

        private GradientDrawable CreateDrawable()
        {
            float standardRadiusPx = Context.Resources.GetDimensionPixelSize(Resource.Dimension.StandardCornerRadius);
            
            var list = new List<float>();

            // SetCornerRadii takes four x/y pairs in the order top-left, top-right, bottom-right,
            // bottom-left. The start flag fills the first and last pair and the end flag the
            // middle two, while unrounded corners stay zero.
            list.AddRange(_viewModel.ShouldRoundStart ? new[] {standardRadiusPx, standardRadiusPx} : new float[2]);
            list.AddRange(_viewModel.ShouldRoundEnd ? new[] {standardRadiusPx, standardRadiusPx, standardRadiusPx, standardRadiusPx } : new float[4]);
            list.AddRange(_viewModel.ShouldRoundStart ? new[] {standardRadiusPx, standardRadiusPx} : new float[2]);
            
            var gradientDrawable = new GradientDrawable();
            gradientDrawable.SetShape(ShapeType.Rectangle);
            gradientDrawable.SetCornerRadii(list.ToArray());
            // Color.ParseColor throws if ColorHex is not a colour string it accepts.
            gradientDrawable.SetTint(Color.ParseColor(_viewModel.ColorHex));

            return gradientDrawable;
        }
        
        private void ToggleSegmentExpansion(bool shouldExpand)
        {
            // An expanded segment has no vertical margin, so the embedded view fills the full
            // segment height.
            var topBottomMarginPx = shouldExpand ? 0 : _topBottomMarginPx;
            
            var marginLayoutParams = (MarginLayoutParams)_embeddedView.LayoutParameters;
            marginLayoutParams.TopMargin = topBottomMarginPx;
            marginLayoutParams.BottomMargin = topBottomMarginPx;
            _embeddedView.LayoutParameters = marginLayoutParams;
        }
    }
}
