/*
 * Shows the first delete-account screen: a fixed description from DeleteAccountStrings and a
 * delete action set up from the child view model. Both constructors end in the four-argument one,
 * which inflates the layout and finds both views before SetUp uses them.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.ViewModels.Support;

namespace Bellalin.Mobile.Views.Droid.Mvx.Support
{
    public class DeleteAccountOverviewChildView : FrameLayout
    {
        private readonly TextView _labelDeleteOverviewDescription;
        private readonly ElementActionView _deleteAction;

        public DeleteAccountOverviewChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(context, Resource.Layout.delete_account_overview_child_view, this);

            _labelDeleteOverviewDescription = FindViewById<TextView>(Resource.Id.LabelDeleteOverviewDescription);
            _deleteAction = FindViewById<ElementActionView>(Resource.Id.DeleteAction);
        }

        public DeleteAccountOverviewChildView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0, 0) { }

        public void SetUp(IDeleteAccountOverviewChildViewModel childViewModel)
        {
            _labelDeleteOverviewDescription.Text = ViewModels.Resources.Support.DeleteAccountStrings.DeleteAccountOverviewText;

            // The action gets its view model directly through its own SetUp, not through a binding
            // builder.
            _deleteAction.SetUp(childViewModel.DeleteAccount);
        }
    }
}
