/*
 * Lays out a row of four call-to-action slots. Initialize inflates the container layout, looks up
 * the four item views by id and hands each the list entry at its own position. Slots beyond the
 * list's length receive null and hide themselves, and entries after the fourth are not shown.
 */
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Details.ViewModels.CallToAction;

namespace Bellalin.Mobile.Presentation.Droid.Details.CallToAction
{
    public class DetailsCallToActionView : LinearLayout
    {
        private DetailsCallToActionItemView _callToActionOne;
        private DetailsCallToActionItemView _callToActionTwo;
        private DetailsCallToActionItemView _callToActionThree;
        private DetailsCallToActionItemView _callToActionFour;

        public DetailsCallToActionView(Context context) : base(context)
        {
        }

        public DetailsCallToActionView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void Initialize(DetailsCallToActionViewModel viewModel)
        {
            Inflate(Context, Resource.Layout.details_call_to_action, this);
            // The layout must contain item views with these four ids for the lookups below to find
            // them.
            _callToActionOne = FindViewById<DetailsCallToActionItemView>(Resource.Id.CallToActionOne);
            _callToActionTwo = FindViewById<DetailsCallToActionItemView>(Resource.Id.CallToActionTwo);
            _callToActionThree = FindViewById<DetailsCallToActionItemView>(Resource.Id.CallToActionThree);
            _callToActionFour = FindViewById<DetailsCallToActionItemView>(Resource.Id.CallToActionFour);
            // ElementAtOrDefault yields null past the end, so with a three-entry list index 3
            // gives null and the fourth slot turns invisible instead of throwing.
            _callToActionOne.Initialize(viewModel.CallToActionList.ElementAtOrDefault(0));
            _callToActionTwo.Initialize(viewModel.CallToActionList.ElementAtOrDefault(1));
            _callToActionThree.Initialize(viewModel.CallToActionList.ElementAtOrDefault(2));
            _callToActionFour.Initialize(viewModel.CallToActionList.ElementAtOrDefault(3));
        }
    }
}
