/*
 * Fills a ConstraintLayout with one round action button per child view model and lays them out as
 * an evenly spaced horizontal chain. The constructors inflate the layout and capture the
 * container. SetUp then rebuilds the whole row from the view model each time it is called.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using AndroidX.ConstraintLayout.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementHorizontalActionBarView : FrameLayout
    {
        private readonly ConstraintLayout _containerElementHorizontalActionBar;

        public ElementHorizontalActionBarView(Context context) : this(context, null)
        {
        }

        public ElementHorizontalActionBarView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementHorizontalActionBarView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {
        }

        public ElementHorizontalActionBarView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.element_horizontal_action_bar_view, this);
            _containerElementHorizontalActionBar = FindViewById<ConstraintLayout>(Resource.Id.ContainerElementHorizontalActionBar);
        }
        
        public void SetUp(ElementHorizontalActionBarViewModel viewModel)
        {
            // Clearing first lets SetUp run again with a new view model without the previous
            // buttons staying in the row.
            _containerElementHorizontalActionBar.RemoveAllViews();
            var linearChainViews = new List<View>();
            foreach (var elementRoundActionViewModel in viewModel.ElementViewModels)
            {
                // Each button gets a generated id because ConstraintLayout constraints, including
                // the chain built below, refer to views by id.
                var elementRoundActionView = new ElementRoundActionView(Context)
                {
                    Id = GenerateViewId(),
                    LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,ViewGroup.LayoutParams.WrapContent)
                };
                linearChainViews.Add(elementRoundActionView);
                // The button is attached to the container before its own SetUp runs.
                _containerElementHorizontalActionBar.AddView(elementRoundActionView);
                elementRoundActionView.SetUp(elementRoundActionViewModel);
            }
            // The list keeps the view model order, so the chain receives the buttons in that
            // order. With no child view models, an empty list is passed.
            _containerElementHorizontalActionBar.CreateEvenlySpacedHorizontalChain(linearChainViews);
        }
    }
}
