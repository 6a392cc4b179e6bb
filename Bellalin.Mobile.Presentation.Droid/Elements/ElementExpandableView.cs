/*
 * Shows a card with a title, an optional subtitle, an optional action chip and an arrow that
 * expands or collapses a list of nested element views built in SetUp. Tapping the title asks the
 * view model to flip its visibility and passes the data context to its click callback. The arrow
 * and the list change only when the view model calls back through
 * ElementExpandableToggleVisibilityAction. SetUp can run again on the same instance: it detaches
 * the old view model's callback and rebuilds the nested list from scratch.
 */
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Content;
using Google.Android.Material.Card;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Droid.Elements.Details;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementExpandableView : LinearLayout
    {
        /// <summary>
        /// Current view model, held so its toggle callback can be detached when SetUp receives
        /// another one.
        /// </summary>
        private ElementExpandableViewModel _viewModel;

        private readonly MaterialCardView _card;
        private readonly TextView _labelElementExpandableTitle;
        private readonly TextView _labelElementExpandableSubtitle;
        private readonly ImageView _arrow;
        private readonly ElementActionChipView _chipElementExpandable;
        private readonly LinearLayout _elementCollectionView;

        public ElementExpandableView(Context context) : this(context, null)
        {
        }

        public ElementExpandableView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementExpandableView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs,
            defStyleAttr)
        {
            Inflate(context, Resource.Layout.element_expandable, this);

            _card = FindViewById<MaterialCardView>(Resource.Id.ExpandableCard);
            _labelElementExpandableTitle = FindViewById<TextView>(Resource.Id.LabelElementExpandableTitle);
            _labelElementExpandableSubtitle = FindViewById<TextView>(Resource.Id.LabelElementExpandableSubtitle);
            _arrow = FindViewById<ImageView>(Resource.Id.IconElementExpandable);
            _chipElementExpandable = FindViewById<ElementActionChipView>(Resource.Id.ChipElementExpandable);
            _elementCollectionView = FindViewById<LinearLayout>(Resource.Id.InternalElementCollectionView);

            // Only the title container reacts to taps. It is wired once here, so SetUp does not
            // rewire it.
            ConstraintLayout containerTitle =
                FindViewById<ConstraintLayout>(Resource.Id.ContainerTitleElementExpandable);
            containerTitle.Click += TitleContainerOnClick;
        }

        public void SetUp(ElementExpandableViewModel viewModel)
        {
            // Detaching the previous model stops it from driving this view once the view is reused
            // for a new model.
            if (_viewModel != null)
            {
                _viewModel.ElementExpandableToggleVisibilityAction -= ElementExpandableToggleVisibilityAction;
            }

            _viewModel = viewModel;

            // HexColor must be in a format Color.ParseColor accepts, or the call throws.
            _card.SetCardBackgroundColor(Color.ParseColor(viewModel.HexColor));
            _labelElementExpandableTitle.Text = viewModel.Title;
            _labelElementExpandableSubtitle.Text = viewModel.Subtitle;
            _labelElementExpandableSubtitle.Visibility =
                GetInternalElementCollectionViewState(viewModel.Subtitle.IsNotNullOrEmpty());

            if (viewModel.ShowArrow)
            {
                _arrow.SetImageResource(Resource.Drawable.arrow_down);
                _arrow.Visibility = ViewStates.Visible;

                // Removing before adding keeps one subscription if the same model is set up twice.
                viewModel.ElementExpandableToggleVisibilityAction -= ElementExpandableToggleVisibilityAction;
                viewModel.ElementExpandableToggleVisibilityAction += ElementExpandableToggleVisibilityAction;
            }
            else
            {
                // Hiding the list here is overridden further down when internal elements exist,
                // because the list's visibility then follows IsVisible.
                _arrow.Visibility = ViewStates.Gone;
                _elementCollectionView.Visibility = ViewStates.Gone;
            }

            if (viewModel.ChipViewModel != null)
            {
                _chipElementExpandable.SetUp(viewModel.ChipViewModel);
                _chipElementExpandable.Visibility = ViewStates.Visible;
            }
            else
            {
                _chipElementExpandable.Visibility = ViewStates.Gone;
            }

            // Clears the children from an earlier SetUp so the list is not duplicated.
            _elementCollectionView.RemoveAllViews();

            if (viewModel.InternalElements.IsNotNullOrEmpty())
            {
                int paddingMargin = Context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall);

                // A light divider opens the list and is kept apart from the first item by a
                // PaddingSmall bottom margin.
                var dividerView = new ElementDividerView(Context) {LayoutParameters = new ViewGroup.MarginLayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent)
                {
                    BottomMargin = paddingMargin
                }};
                dividerView.SetDividerColor(new Color(ContextCompat.GetColor(Context, Resource.Color.DividerLight)));
                _elementCollectionView.AddView(dividerView);

                ElementDetailsViewFactory elementDetailsViewFactory = new(false);
                foreach (ElementViewModel internalElement in viewModel.InternalElements)
                {
                    // Dividers span the full width, while other elements are inset on both sides,
                    // and every element gets a PaddingSmall bottom margin. For example, with
                    // PaddingSmall at 8 px, a divider gets 0/0/8 and a text element 8/8/8 for
                    // start, end and bottom.
                    var margin = internalElement is ElementDividerViewModel ? 0 : paddingMargin;
                    var viewModelWithPositionContext =
                        new ElementViewModelWithPositionContext(internalElement, null, null);
                    var view = elementDetailsViewFactory.CreateView(viewModelWithPositionContext, Context);

                    view.LayoutParameters = new ViewGroup.MarginLayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent)
                    {
                        MarginStart = margin,
                        MarginEnd = margin,
                        BottomMargin = paddingMargin
                    };

                    _elementCollectionView.AddView(view);
                }

                // The list first shows or hides according to the model. With no internal elements,
                // its visibility stays as set above.
                _elementCollectionView.Visibility = GetInternalElementCollectionViewState(viewModel.IsVisible);
            }

            // A new transition on each SetUp animates the card when children appear, so expanding
            // is animated.
            LayoutTransition transition = new LayoutTransition();
            transition.EnableTransitionType(LayoutTransitionType.ChangingAppearing);
            _card.LayoutTransition = transition;
        }

        /// <summary>
        /// Margins go on the card rather than on this view, and only when the card holds
        /// margin-aware layout parameters.
        /// </summary>
        public void SetMargins(ElementMargins margins)
        {
            if (_card.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();

                _card.LayoutParameters = layoutParams;
            }
        }

        /// <summary>
        /// Takes the new expanded state from the view model. When visible, the arrow points up and
        /// the list shows; otherwise the arrow points down and the list is gone.
        /// </summary>
        private void ElementExpandableToggleVisibilityAction(bool visible)
        {
            _arrow.SetImageResource(visible ? Resource.Drawable.arrow_up : Resource.Drawable.arrow_down);

            _elementCollectionView.Visibility = GetInternalElementCollectionViewState(visible);
        }

        private ViewStates GetInternalElementCollectionViewState(bool visible) =>
            visible ? ViewStates.Visible : ViewStates.Gone;

        /// <summary>
        /// Changes no views itself: they change only through the view model's toggle callback,
        /// which is subscribed only when ShowArrow was set. The click callback runs after the
        /// toggle, with the model's data context.
        /// </summary>
        private void TitleContainerOnClick(object sender, System.EventArgs args)
        {
            _viewModel.SetVisibility(!_viewModel.IsVisible);
            _viewModel.OnClick?.Invoke(_viewModel.DataContext);
        }
    }
}
