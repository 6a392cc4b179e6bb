/*
 * Binds element view models to their Android views in an activity's layout. Each overload finds
 * the view with the given id, typed to the element view class that matches the view model, and
 * passes the model to that view's SetUp. Overload resolution on the view model's type therefore
 * picks the view class, so callers never name it. Only the text element's SetUp also receives the
 * activity itself.
 */
using Android.App;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Extensions
{
    public static class ActivityExtensions
    {
        /// <summary>
        /// The id must belong to a view in the activity's current content view, and that view must
        /// be of the element view type this overload looks up.
        /// </summary>
        public static void SetUpElementView(this Activity activity, int viewId, ElementActionViewModel viewModel) =>
            activity.FindViewById<ElementActionView>(viewId)
                .SetUp(viewModel);

        public static void SetUpElementView(this Activity activity, int viewId, ElementImageViewModel viewModel) =>
            activity.FindViewById<ElementImageView>(viewId)
                .SetUp(viewModel);

        public static void SetUpElementView(this Activity activity, int viewId, ElementLinksViewModel viewModel) =>
            activity.FindViewById<ElementLinksView>(viewId)
                .SetUp(viewModel);

        public static void SetUpElementView(this Activity activity, int viewId, ElementPrioritizedTitleValueViewModel viewModel) =>
            activity.FindViewById<ElementPrioritizedTitleValueView>(viewId)
                .SetUp(viewModel);

        public static void SetUpElementView(this Activity activity, int viewId, ElementProgressIndicatorViewModel viewModel) =>
            activity.FindViewById<ElementProgressIndicatorView>(viewId)
                .SetUp(viewModel);

        /// <summary>
        /// Unlike the other overloads, the activity is passed along with the view model to the text
        /// view's SetUp.
        /// </summary>
        public static void SetUpElementView(this Activity activity, int viewId, ElementTextViewModel viewModel) =>
            activity.FindViewById<ElementTextView>(viewId)
                .SetUp(activity, viewModel);

        public static void SetUpElementView(this Activity activity, int viewId, ElementTextWithLeadingImageViewModel viewModel) =>
            activity.FindViewById<ElementTextWithLeadingImageView>(viewId)
                .SetUp(viewModel);

        public static void SetUpElementView(this Activity activity, int viewId, ElementTitleValueWithActionViewModel viewModel) =>
            activity.FindViewById<ElementTitleValueWithActionView>(viewId)
                .SetUp(viewModel);
    }
}
