/*
 * Shows the More screen as a vertical list. OnCreate sets up the toolbar, builds an element
 * adapter and a margin decorator, attaches both to the RecyclerView, then subscribes to the view
 * model and calls SetUp. Each time the view model reports a new MoreElements list, the same list
 * goes to the adapter and to the decorator.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements.List;
using Bellalin.Mobile.Views.Droid.Mvx;
using Midlife.Core.StringResources;
using Midlife.Core.ViewModels.More;
using System.ComponentModel;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Midlife.Droid.Views.More
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Primary")]
    public class MoreView : BaseView<MoreViewModel>
    {
        private ElementBasedAdapter _adapter;
        private ElementBasedItemDecorator _itemDecorator;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_more);
            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);

            SupportActionBar.Title = ViewTitleStrings.MoreTitle;
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            _adapter = new ElementBasedAdapter(this, new ElementViewHolderFactory());
            _itemDecorator = new ElementBasedItemDecorator(new MoreViewMarginProvider(this), null);

            var recyclerView = FindViewById<RecyclerView>(Resource.Id.rclMore);
            recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            recyclerView.AddItemDecoration(_itemDecorator);
            recyclerView.HasFixedSize = true;
            recyclerView.SetAdapter(_adapter);

            // Subscribed before SetUp, so a MoreElements change raised while SetUp runs still
            // reaches the list.
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            ViewModel.SetUp();
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == nameof(ViewModel.MoreElements))
            {
                UpdateViewContent();
            }
        }

        private void UpdateViewContent()

        {
            // Both get the same list, so margins are worked out against the neighbours of the rows
            // the adapter shows.
            _adapter.UpdateData(ViewModel.MoreElements);
            _itemDecorator.UpdateData(ViewModel.MoreElements);
        }
    }
}
