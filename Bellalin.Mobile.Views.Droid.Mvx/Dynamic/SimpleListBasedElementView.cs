/*
 * Shows the first element collection of the first section as a RecyclerView list under a toolbar
 * with a back button, in an activity built entirely in code. OnCreate lays out a vertical
 * LinearLayout holding the app bar and the list, registers the activity as the view model's
 * element updater and fills the list. Later changes arrive through updater calls or an
 * ElementSections property change. Each one pushes the same element list into both the adapter and
 * the item decorator.
 */
using Android.App;
using Android.OS;
using Android.Util;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements.List;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Mvx.Dynamic;
using Google.Android.Material.AppBar;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using System.ComponentModel;
using AViews=Android.Views;
using AppCompatAttr = Android.Resource.Attribute;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Bellalin.Mobile.Views.Droid.Mvx.Dynamic;

[Activity]
public class SimpleListBasedElementView : BaseView<ElementBasedViewModel>, IElementUpdater
{
    private const int DefaultToolbarHeight = 168;
    private ElementBasedAdapter _adapter;
    private ElementBasedItemDecorator _itemDecorator;


    /// <summary>
    /// Ignores its arguments and reloads ElementSections[0].ElementCollections[0], the only
    /// collection this list shows.
    /// </summary>
    public void UpdateElement(int sectionKey, string collectionContext, ElementViewModel elementViewModel)
        => UpdateViewContent(ViewModel.ElementSections[0].ElementCollections[0]);


    /// <summary>
    /// The section key is not checked, so any section's collection replaces the list content.
    /// </summary>
    public void UpdateSection(int sectionKey, ElementCollectionViewModel elementCollectionViewModel)
        => UpdateViewContent(elementCollectionViewModel);


    protected override void OnCreate(Bundle bundle)
    {
        base.OnCreate(bundle);

        LinearLayout layout = new(this) { Orientation = Orientation.Vertical };

        AddToolbarWithBackButton(layout);
        AddRecyclerView(layout);

        SetContentView(layout);

        ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
        ViewModel.ElementUpdater = this;

        // Needs at least one section holding at least one collection, or the indexers throw; it
        // also relies on AddRecyclerView having already created the adapter and decorator.
        UpdateViewContent(ViewModel.ElementSections[0].ElementCollections[0]);
    }


    private void AddToolbarWithBackButton(LinearLayout layout)
    {
        AppBarLayout appBarLayout = new(this);
        Toolbar toolbar = new(this)
        {
            LayoutParameters =
                new AppBarLayout.LayoutParams(
                    AViews.ViewGroup.LayoutParams.MatchParent, GetToolbarHeight()),
            Visibility = AViews.ViewStates.Visible
        };

        appBarLayout.AddView(toolbar);

        SetSupportActionBar(toolbar);

        if (SupportActionBar != null)
        {
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
        }

        layout.AddView(appBarLayout, 0);
    }


    private void AddRecyclerView(LinearLayout layout)
    {
        _adapter = new ElementBasedAdapter(this, new ElementViewHolderFactory());
        _itemDecorator = new ElementBasedItemDecorator(new ElementBasedListViewMarginProvider(this));
        RecyclerView recycler = new RecyclerView(this);

        recycler.SetLayoutManager(new LinearLayoutManager(this));
        recycler.AddItemDecoration(_itemDecorator);
        recycler.HasFixedSize = true;
        recycler.SetAdapter(_adapter);

        layout.AddView(recycler);
    }


    private int GetToolbarHeight()
    {
        int actionBarHeight = DefaultToolbarHeight;

        TypedValue tv = new();
        // Resolves ActionBarSize from the application theme. For example, 56dp on a screen with
        // density 2.0 gives 112 pixels; if the value does not resolve, DefaultToolbarHeight is
        // kept.
        if ( Android.App.Application.Context.Theme.ResolveAttribute(
          AppCompatAttr.ActionBarSize, tv, true))
        {
            actionBarHeight =
                TypedValue.ComplexToDimensionPixelSize(
                    tv.Data, Android.App.Application.Context.Resources.DisplayMetrics);
        }

        return actionBarHeight;
    }


    private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Other property changes are ignored here.
        if (e.PropertyName == nameof(ViewModel.ElementSections))
        {
            UpdateViewContent(ViewModel.ElementSections[0].ElementCollections[0]);
        }
    }


    private void UpdateViewContent(ElementCollectionViewModel elementCollectionViewModel)
    {
        // The decorator gets the same list as the adapter, so its per-item margins line up with
        // the items shown.
        _adapter.UpdateData(elementCollectionViewModel.Elements);
        _itemDecorator.UpdateData(elementCollectionViewModel.Elements);
    }
}
