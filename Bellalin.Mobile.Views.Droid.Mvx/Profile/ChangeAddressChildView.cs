/*
 * Shows a postcode lookup form with a header, a postcode search input and a need-help action. The
 * constructors inflate the layout into this view and cache the three child views. SetUp then sets
 * the header from ChangeAddressStrings and passes each child view model to its element, so it must
 * run after construction.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.ViewModels.Profile;
using Bellalin.Mobile.ViewModels.Resources.Profile;

namespace Bellalin.Mobile.Views.Droid.Mvx.Profile
{
    public class ChangeAddressChildView : ConstraintLayout
    {
        private readonly TextView _postcodeLookupHeader;
        private readonly ElementSearchInputView _postcodeSearchInputView;
        private readonly ElementActionView _needHelpActionView;

        public ChangeAddressChildView(Context context)
            : this(context, null)
        {
        }

        public ChangeAddressChildView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public ChangeAddressChildView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {
        }

        /// <summary>
        /// The shorter constructors forward here with null attributes and zero styles, and
        /// inflating with this as root lets the lookups below find the children.
        /// </summary>
        public ChangeAddressChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(context, Resource.Layout.change_address_child_view, this);
            _postcodeLookupHeader = FindViewById<TextView>(Resource.Id.ChangeAddressPostcodeLookupHeader);
            _postcodeSearchInputView = FindViewById<ElementSearchInputView>(Resource.Id.ChangeAddressPostcodeSearchInput);
            _needHelpActionView = FindViewById<ElementActionView>(Resource.Id.ChangeAddressNeedHelpButton);
        }

        public void SetUp(IChangeAddressChildViewModel childViewModel)
        {
            // The header is a fixed resource string; only the search input and the help action
            // take their state from the view model.
            _postcodeLookupHeader.Text = ChangeAddressStrings.PostcodeLookup;

            _postcodeSearchInputView.SetUp(childViewModel.PostcodeSearchInputViewModel);
            _needHelpActionView.SetUp(childViewModel.NeedHelpViewModel);
        }
    }
}
