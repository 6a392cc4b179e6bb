/*
 * Shows a titled group of up to five financial call-to-action rows, all inflated once from a
 * layout. SetUp fills the rows in order from the view model's elements, starting with the first
 * row, and hides the unused ones. Because of this, one view can be reused for groups of different
 * sizes. More than five elements empties the stack, and Pop then throws InvalidOperationException.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Elements.Cards;
using AndroidX.ConstraintLayout.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Elements.Cards
{
    /// <summary>
    /// The Java class name is registered so the view can be named as a custom element in XML
    /// layouts.
    /// </summary>
    [Register("Bellalin.Mobile.Presentation.Droid.Elements.Cards.ElementCardFinancialCallToActionGroupView")]
    public class ElementCardFinancialCallToActionGroupView : ConstraintLayout
    {
        private readonly TextView _labelGroupTitle;
        private readonly ElementCardFinancialCallToActionView _financialCallToActionViewOne;
        private readonly ElementCardFinancialCallToActionView _financialCallToActionViewTwo;
        private readonly ElementCardFinancialCallToActionView _financialCallToActionViewThree;
        private readonly ElementCardFinancialCallToActionView _financialCallToActionViewFour;
        private readonly ElementCardFinancialCallToActionView _financialCallToActionViewFive;

        public ElementCardFinancialCallToActionGroupView(Context context)
            : this(context, null)
        {
        }

        public ElementCardFinancialCallToActionGroupView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public ElementCardFinancialCallToActionGroupView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            // Inflating with this view as the root attaches the layout's children here, so the
            // FindViewById calls below can find the title and the five rows.
            Inflate(Context, Resource.Layout.element_card_financial_call_to_action_group_view, this);

            _labelGroupTitle = FindViewById<TextView>(Resource.Id.LabelGroupTitle);
            
            _financialCallToActionViewOne = FindViewById<ElementCardFinancialCallToActionView>(Resource.Id.FinancialCallToActionViewOne);
            _financialCallToActionViewTwo = FindViewById<ElementCardFinancialCallToActionView>(Resource.Id.FinancialCallToActionViewTwo);
            _financialCallToActionViewThree = FindViewById<ElementCardFinancialCallToActionView>(Resource.Id.FinancialCallToActionViewThree);
            _financialCallToActionViewFour = FindViewById<ElementCardFinancialCallToActionView>(Resource.Id.FinancialCallToActionViewFour);
            _financialCallToActionViewFive = FindViewById<ElementCardFinancialCallToActionView>(Resource.Id.FinancialCallToActionViewFive);
        }
        
        public void SetUp(ElementCardFinancialCallToActionGroupViewModel viewModel)
        {
            _labelGroupTitle.Text = viewModel.Title;
            
            // The Stack constructor pushes items in array order, so the last item, row One, ends
            // up on top and is popped first.
            var financialCallToActionViews = new Stack<ElementCardFinancialCallToActionView>(new[]
            {
                _financialCallToActionViewFive,
                _financialCallToActionViewFour,
                _financialCallToActionViewThree,
                _financialCallToActionViewTwo,
                _financialCallToActionViewOne
            });

            foreach (var elementViewModel in viewModel.Elements)
            {
                // With three elements this pops rows One, Two and Three, which leaves Four and
                // Five on the stack.
                var filledView = financialCallToActionViews.Pop();
                filledView.Visibility = ViewStates.Visible;
                filledView.SetUp(elementViewModel);
            }

            // The rows left on the stack had no element and are hidden. Rows that were filled are
            // made visible above, so a row hidden by an earlier SetUp shows again.
            foreach (var financialCallToActionView in financialCallToActionViews)
            {
                financialCallToActionView.Visibility = ViewStates.Gone;
            }
        }
    }
}
