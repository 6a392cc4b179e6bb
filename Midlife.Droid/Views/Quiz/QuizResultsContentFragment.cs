/*
 * Shows a list of element view models in a RecyclerView. Initialize passes the list to the private
 * constructor. The public parameterless constructor starts with an empty list, so a fragment built
 * that way shows no rows. OnCreateView inflates the layout and gives the same list to an item
 * decorator and an adapter before attaching both to a vertical list.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements.List;
using Bellalin.Mobile.Presentation.Elements;

namespace Midlife.Droid.Views.Quiz
{
    /// <summary>
    /// Lists the result elements it is created with; these live only in this instance, not in saved
    /// state.
    /// </summary>
    public class QuizResultsContentFragment : Fragment
    {
        /// <summary>
        /// Stored as the reference passed in; Initialize(null) would leave it null.
        /// </summary>
        private readonly IList<ElementViewModel> _elementViewModels;

        public QuizResultsContentFragment() : this(new List<ElementViewModel>())
        {
        }

        private QuizResultsContentFragment(IList<ElementViewModel> elementViewModels)
        {
            _elementViewModels = elementViewModels;
        }

        public static QuizResultsContentFragment Initialize(IList<ElementViewModel> elementViewModels)
        {
            return new QuizResultsContentFragment(elementViewModels);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.activity_quiz_results_content, container, false);

            // Margins follow QuizResultsElementViewMarginProvider; the decorator and the adapter
            // get the same list so neighbour lookups match the rows.
            var itemDecorator = new ElementBasedItemDecorator(new QuizResultsElementViewMarginProvider(Context), null);
            itemDecorator.UpdateData(_elementViewModels);

            var adapter = new ElementBasedAdapter(Context, new ElementViewHolderFactory());
            adapter.UpdateData(_elementViewModels);

            var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.rclElements);
            recyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            // Tells the RecyclerView that adapter changes do not alter its own size; the data here
            // is set once per view creation.
            recyclerView.HasFixedSize = true;
            recyclerView.SetAdapter(adapter);
            // The decorator is added after the adapter, and both already hold the same list.
            recyclerView.AddItemDecoration(itemDecorator);
            return view;
        }
    }
}
