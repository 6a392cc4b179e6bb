/*
 * Shows two ElementTitleValueView children inflated from element_title_value_pair_view. Every
 * constructor chains down to the four-argument one, which inflates the layout and stores both
 * children in readonly fields. SetUp splits a pair view model into two ElementTitleValueViewModel
 * instances, one for each child.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Elements.Details;

namespace Bellalin.Mobile.Presentation.Droid.Elements.Details {
    public class ElementTitleValuePairView : FrameLayout {
        private readonly ElementTitleValueView _elementTitleValueOne;
        private readonly ElementTitleValueView _elementTitleValueTwo;

        /// <summary>
        /// Uses null attributes and zero for both the style attribute and the style resource.
        /// </summary>
        public ElementTitleValuePairView(Context context) : this(context, null) { }

        public ElementTitleValuePairView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public ElementTitleValuePairView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs,
            defStyleAttr, 0) { }

        public ElementTitleValuePairView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(
            context, attrs, defStyleAttr, defStyleRes) {

            //Inflating using View.inflate() to bind the view to the parent and resolve layout param errors
            View.Inflate(Context, Resource.Layout.element_title_value_pair_view, this);

            _elementTitleValueOne = FindViewById<ElementTitleValueView>(Resource.Id.ElementTitleValueOne);
            _elementTitleValueTwo = FindViewById<ElementTitleValueView>(Resource.Id.ElementTitleValueTwo);
        }

        /// <summary>
        /// Builds fresh child models on each call. TitleOne and ValueOne go to the first child, and
        /// TitleTwo and ValueTwo go to the second.
        /// </summary>
        public void SetUp(ElementTitleValuePairViewModel viewModel) {
            _elementTitleValueOne.SetUp(new ElementTitleValueViewModel(viewModel.TitleOne, viewModel.ValueOne));
            _elementTitleValueTwo.SetUp(new ElementTitleValueViewModel(viewModel.TitleTwo, viewModel.ValueTwo));
        }
    }
}
