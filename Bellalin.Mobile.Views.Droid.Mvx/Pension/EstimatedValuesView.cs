/*
 * Builds a card that inflates a fixed layout into itself and exposes its header, three title
 * labels and three value labels as read-only properties, so other views can fill the card in from
 * code.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Card;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    public class EstimatedValuesView : MaterialCardView
    {
        public TextView LabelHeader { get; }
        public TextView LabelTitleOne { get; }
        public TextView LabelTitleTwo { get; }
        public TextView LabelTitleThree { get; }
        public TextView LabelValueOne { get; }
        public TextView LabelValueTwo { get; }
        public TextView LabelValueThree { get; }


        /// <summary>
        /// Passes a zero style attribute to the three-argument constructor, so this path also
        /// inflates the layout and looks up the labels.
        /// </summary>
        public EstimatedValuesView(Context context, IAttributeSet attrs = null)
            : this(context, attrs, 0)
        {

        }

        public EstimatedValuesView(Context context, IAttributeSet attrs = null, int defStyleAttr = 0)
            : base(context, attrs, defStyleAttr)
        {
            // Passing this as the root attaches the inflated children to the card, which is why
            // the FindViewById lookups below search this card's own tree.
            View.Inflate(Context, Resource.Layout.estimated_values_view, this);
            LabelHeader = FindViewById<TextView>(Resource.Id.LabelHeader);
            LabelTitleOne = FindViewById<TextView>(Resource.Id.LabelTitleOne);
            LabelTitleTwo = FindViewById<TextView>(Resource.Id.LabelTitleTwo);
            LabelTitleThree = FindViewById<TextView>(Resource.Id.LabelTitleThree);
            LabelValueOne = FindViewById<TextView>(Resource.Id.LabelValueOne);
            LabelValueTwo = FindViewById<TextView>(Resource.Id.LabelValueTwo);
            LabelValueThree = FindViewById<TextView>(Resource.Id.LabelValueThree);
        }
    }
}
