/*
 * Shows a screen of titled detail sections with a close button in its toolbar. After the base
 * class has set the content view and filled `Controls`, `OnCreate` sets up the toolbar. Tapping
 * the toolbar's navigation icon finishes the activity, and the toolbar label takes the view
 * model's `Title`. Then one inflated item per `TitleDetailsList` entry is appended to
 * `ScrollContent`, in list order.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.ViewModels.Mvx;

namespace Bellalin.Mobile.Views.Droid.Mvx
{
    public class AdditionalDetailListViewControls
    {
        public LinearLayout ScrollContent { get; set; }

        public AndroidX.AppCompat.Widget.Toolbar Toolbar { get; set; }
    }

    [Activity(Label = "", Theme = "@style/BellalinTheme", ParentActivity = typeof(MainView))]
    public abstract class AdditionalDetailListView : BaseHeadlessView<AdditionalDetailListViewModel, AdditionalDetailListViewControls>, View.IOnClickListener
    {
        /// <summary>
        /// The activity registers itself as the toolbar's navigation listener, so this runs when
        /// the close icon is tapped.
        /// </summary>
        public void OnClick(View v) => Finish();

        protected override void OnCreate(Bundle bundle)
        {
            // This must run first: `BaseHeadlessView.OnCreate` creates `Controls` and calls
            // `AssignControls`, so before it `Controls` is null.
            base.OnCreate(bundle);

            Controls.Toolbar.SetNavigationOnClickListener(this);
            Controls.Toolbar.SetNavigationIcon(Resource.Drawable.button_close);
            Controls.Toolbar.SetBackgroundColor(Android.Graphics.Color.White);

            var toolbarLabel = Controls.Toolbar.FindViewById<TextView>(Resource.Id.LabelTitle);
            toolbarLabel.Text = ViewModel.Title;

            AddDynamicSections();
        }

        private void AddDynamicSections()
        {
            // An empty list adds nothing and leaves the scroll container empty.
            foreach(var titleDetail in ViewModel.TitleDetailsList)
            {
                AddSection(titleDetail);
            }
        }

        private void AddSection(TitleDetailViewModel titleDetail)
        {
            var layoutInflater = GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
            // With a null root, the layout params declared on the item's root element are not
            // applied, so `AddView` gives the item the container's default layout params.
            var view = layoutInflater.Inflate(Resource.Layout.additional_detail_item, null);
            var sectionTitle = view.FindViewById<TextView>(Resource.Id.LabelTitle);
            sectionTitle.Text = titleDetail.Title;
            var sectionDetail = view.FindViewById<Presentation.Droid.EmbeddedLink.EmbeddedLinkTextView>(Resource.Id.LabelBody);

            sectionDetail.Initialize(
                titleDetail.Detail,
                titleDetail.LinksWithActions,
                0,
                false,
                null,
                Presentation.Models.FontStyle.BodyRegular,
                null);
            // Each section is appended after the previous one, so on-screen order matches
            // `TitleDetailsList`.
            Controls.ScrollContent.AddView(view);
        }
    }
}
