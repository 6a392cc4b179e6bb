/*
 * Inflates a pension layout that holds a description, a disclaimer and two EstimatedValuesView
 * cards, and republishes the cards' labels as fund-value and yearly-income properties. Callers
 * write text straight to these properties, and each one is the same TextView object the card
 * exposes. All lookups happen once, in the constructor, and the properties cannot be reassigned
 * afterwards.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Card;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    public class PensionEmvChildView : LinearLayout
    {
        public TextView LabelDescription { get; }
        public TextView LabelFundValueHeader { get; }
        public TextView LabelFundValueTitleOne { get; }
        public TextView LabelFundValueTitleTwo { get; }
        public TextView LabelFundValueTitleThree { get; }
        public TextView LabelFundValueOne { get; }
        public TextView LabelFundValueTwo { get; }
        public TextView LabelFundValueThree { get; }

        public TextView LabelYearlyIncomeHeader { get; }
        public TextView LabelYearlyIncomeTitleOne { get; }
        public TextView LabelYearlyIncomeTitleTwo { get; }
        public TextView LabelYearlyIncomeTitleThree { get; }
        public TextView LabelYearlyIncomeOne { get; }
        public TextView LabelYearlyIncomeTwo { get; }
        public TextView LabelYearlyIncomeThree { get; }

        public TextView LabelDisclaimer { get; }

        /// <summary>
        /// Passes a zero style attribute to the three-argument constructor, where all the inflation
        /// and lookups happen.
        /// </summary>
        public PensionEmvChildView(Context context, IAttributeSet attrs = null)
            : this(context, attrs, 0)
        {

        }

        public PensionEmvChildView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            // Inflating with this as root puts the layout's views under this LinearLayout, so the
            // FindViewById calls below search its children.
            View.Inflate(context, Resource.Layout.pension_emv_child_view, this);

            LabelDescription = FindViewById<TextView>(Resource.Id.LabelDescription);
            // The first card supplies every fund-value label, and its header, titles and values
            // map one to one onto the LabelFundValue properties.
            var estimatedValuesOneView = FindViewById<EstimatedValuesView>(Resource.Id.EstimatedValuesOne);
            LabelFundValueHeader = estimatedValuesOneView.LabelHeader;
            LabelFundValueTitleOne = estimatedValuesOneView.LabelTitleOne;
            LabelFundValueTitleTwo = estimatedValuesOneView.LabelTitleTwo;
            LabelFundValueTitleThree = estimatedValuesOneView.LabelTitleThree;
            LabelFundValueOne = estimatedValuesOneView.LabelValueOne;
            LabelFundValueTwo = estimatedValuesOneView.LabelValueTwo;
            LabelFundValueThree = estimatedValuesOneView.LabelValueThree;

            // The second card supplies the yearly-income labels in the same order, so the two
            // cards have the same structure but carry different content.
            var estimatedValuesTwoView = FindViewById<EstimatedValuesView>(Resource.Id.EstimatedValuesTwo);
            LabelYearlyIncomeHeader = estimatedValuesTwoView.LabelHeader;
            LabelYearlyIncomeTitleOne = estimatedValuesTwoView.LabelTitleOne;
            LabelYearlyIncomeTitleTwo = estimatedValuesTwoView.LabelTitleTwo;
            LabelYearlyIncomeTitleThree = estimatedValuesTwoView.LabelTitleThree;
            LabelYearlyIncomeOne = estimatedValuesTwoView.LabelValueOne;
            LabelYearlyIncomeTwo = estimatedValuesTwoView.LabelValueTwo;
            LabelYearlyIncomeThree = estimatedValuesTwoView.LabelValueThree;

            LabelDisclaimer = FindViewById<TextView>(Resource.Id.LabelDisclaimer);
        }
    }
}
