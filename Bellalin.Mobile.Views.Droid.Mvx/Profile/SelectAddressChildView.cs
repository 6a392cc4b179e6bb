/*
 * A constraint-layout child view for choosing an address. Construction inflates its layout into
 * itself and caches a linear layout and a can't-find-address action view. SetUp then fills them
 * from a child view model.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.ViewModels.Profile;

namespace Bellalin.Mobile.Views.Droid.Mvx.Profile
{
    public class SelectAddressChildView : ConstraintLayout
    {
        private readonly LinearLayout _addressListView;
        private readonly ElementActionView _cantFindAddressView;

        /// <summary>
        /// Shorter constructors forward with null attributes and zero styles to the four-argument
        /// one.
        /// </summary>
        public SelectAddressChildView(Context? context) : this(context, null)
        {}

        public SelectAddressChildView(Context? context, IAttributeSet? attrs) : this(context, attrs, 0)
        {}

        public SelectAddressChildView(Context? context, IAttributeSet? attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {}

        public SelectAddressChildView(Context? context, IAttributeSet? attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(context, Resource.Layout.select_address_child_view, this);
            _addressListView = FindViewById<LinearLayout>(Resource.Id.AddressesElementStatableListView);
            _cantFindAddressView = FindViewById<ElementActionView>(Resource.Id.CantFindAddressActionView);
        }

        public void SetUp(ISelectAddressChildViewModel childViewModel)
        {
            // Each call appends one selectable item view per address view model, in order, without
            // clearing earlier rows, so calling SetUp twice lists the addresses twice; an empty
            // list adds no rows.
            foreach (var addressListItemViewModel in childViewModel.AddressListItemViewModels)
            {
                var addressListItemView = new ElementSelectableListItemView(Context);
                addressListItemView.SetUp(Context, addressListItemViewModel);
                _addressListView.AddView(addressListItemView);
            }
            _cantFindAddressView.SetUp(childViewModel.CantFindAddressViewModel);
        }
    }
}
