/*
 * Shows a checklist as a vertical list under a toolbar with an up arrow. OnCreate sets up the
 * toolbar and an empty adapter on the recycler view, subscribes to the view model, then starts its
 * set up without awaiting it. When the view model reports a non-null ChecklistOverview, the
 * handler sets the toolbar title and stores the overview through ChecklistDisplayData. The setter
 * passes the inner collection on to the adapter only when that collection is non-null.
 */
using System.ComponentModel;
using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Droid;
using Bellalin.Mobile.Views.Droid.Mvx;
using Midlife.Core.ViewModels.Checklist;
using Midlife.Core.ViewModels.DisplayData;

namespace Midlife.Droid.Views.Checklist
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Primary")]
    public class ChecklistOverviewView : BaseView<ChecklistOverviewViewModel>
    {
        private ChecklistOverviewDisplayData _checklistDisplayData;
        /// <summary>
        /// Created empty in OnCreate and filled later; it must exist before the
        /// ChecklistDisplayData setter runs.
        /// </summary>
        private ChecklistRecyclerViewAdapter _adapter;

        public ChecklistOverviewDisplayData ChecklistDisplayData
        {
            get
            {
                return _checklistDisplayData;
            }
            set
            {
                // Only a value with a non-null inner collection is kept; otherwise the previous
                // data and list stay as they were.
                if (value?.ChecklistDisplayData != null)
                {
                    _checklistDisplayData = value;
                    UpdateContentDisplayData();
                }
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.checklist_overview);
            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);

            // Starts with no items, so the list is empty until set up reports a checklist
            // overview.
            _adapter = new ChecklistRecyclerViewAdapter(this);
            var recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            // Set the layout manager
            recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            //Set the vertical divider
            recyclerView.AddItemDecoration(new VerticalListSpaceItemDecoration(Resources.GetDimensionPixelSize(Resource.Dimension.standard_space_content), false));
            // Tells the recycler view that changes to its items do not change its own size, so it
            // need not re-measure itself on each update.
            recyclerView.HasFixedSize = true;
            //Set the adapter
            recyclerView.SetAdapter(_adapter);

            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;

            // OnCreate returns while set up runs; its results arrive only through PropertyChanged.
            ViewModel.SetUp().ConfigureAwait(false);
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.ChecklistOverview) && ViewModel.ChecklistOverview != null)
            {
                // Dereferences SupportActionBar without a null check, unlike the guarded setter on
                // the next line.
                SupportActionBar.Title = ViewModel.ChecklistOverview.Title;
                // Going through the property lets the setter's null check decide whether the
                // adapter is updated.
                ChecklistDisplayData = ViewModel.ChecklistOverview;
            }
        }

        private void UpdateContentDisplayData()
        {
            // The adapter replaces its items with this collection.
            _adapter.UpdateData(ChecklistDisplayData.ChecklistDisplayData);
        }
    }
}
