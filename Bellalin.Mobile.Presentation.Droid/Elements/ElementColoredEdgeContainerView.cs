/*
 * Shows a card whose background colour comes from a hex string and whose inner vertical layout
 * holds child element views. SetUp colours the card and, when there are children, rebuilds the
 * inner views through ElementDetailsViewFactory. SetMargins positions the card. SetInternalPadding
 * sets the inner layout's margins inside the card. The constructor chain ends in Initialise, which
 * finds both views.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Elements.Animations;
using Bellalin.Mobile.Presentation.Droid.Elements.Details;
using Bellalin.Mobile.Presentation.Elements;
using Google.Android.Material.Card;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementColoredEdgeContainerView : LinearLayout
    {
        /// <summary>
        /// Not readonly because Initialise assigns these, not the constructor.
        /// </summary>
        private LinearLayout _elementCollectionView;
        private MaterialCardView _card;

        public ElementColoredEdgeContainerView(Context context) : this(context, null)
        {
        }

        public ElementColoredEdgeContainerView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementColoredEdgeContainerView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context,
            attrs, defStyleAttr, 0)
        {
        }

        public ElementColoredEdgeContainerView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            :
            base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialise(context);
        }

        public void SetUp(ElementColoredEdgeContainerViewModel viewModel)
        {
            // Color.ParseColor throws for a string it cannot parse, so HexColor must be a valid
            // colour string.
            _card.SetCardBackgroundColor(Color.ParseColor(viewModel.HexColor));

            // A null or empty list leaves whatever children the inner layout already holds; old
            // views are cleared only when new ones replace them.
            if (viewModel.Children.IsNotNullOrEmpty())
            {
                // One factory serves all children of this call.
                var factory = new ElementDetailsViewFactory(true);
                _elementCollectionView.RemoveAllViews();
                foreach (var child in viewModel.Children)
                {
                    var viewToAdd = factory.CreateView(
                        new ElementViewModelWithPositionContext(child, null, null), Context);
                    
                    _elementCollectionView.AddView(viewToAdd);
                }
            }
        }

        public void SetMargins(ElementMargins margins)
        {
            if (_card.LayoutParameters is MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                _card.LayoutParameters = layoutParams;
            }
        }
        
        /// <summary>
        /// The inner layout's margins act as padding between the card edge and the child views.
        /// </summary>
        public void SetInternalPadding(ElementMargins margins)
        {
            if (_elementCollectionView.LayoutParameters is MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                _elementCollectionView.LayoutParameters = layoutParams;
            }
        }

        private void Initialise(Context context)
        {
            Inflate(context, Resource.Layout.element_colored_edge_container, this);
            _elementCollectionView = FindViewById<LinearLayout>(Resource.Id.InternalElementCollectionView);
            _card = FindViewById<MaterialCardView>(Resource.Id.ExpandableCard);
        }
    }
}
