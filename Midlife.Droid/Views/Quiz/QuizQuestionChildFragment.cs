/*
 * Shows one quiz question as a vertical list of element view models. The list given to Initialize
 * is pushed into an element adapter whose view holders come from ElementViewHolderFactory. A
 * RecyclerView with a linear layout manager displays it. A fragment made through the public
 * constructor shows an empty list.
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
    public class QuizQuestionChildFragment : Fragment
    {
        private readonly IList<ElementViewModel> _elements;

        public QuizQuestionChildFragment()
        {
            _elements = new List<ElementViewModel>();
        }

        private QuizQuestionChildFragment(IList<ElementViewModel> elements)
        {
            _elements = elements;
        }

        public static QuizQuestionChildFragment Initialize(IList<ElementViewModel> elements)
        {
            return new QuizQuestionChildFragment(elements);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var rootView = inflater.Inflate(Resource.Layout.fragment_quiz_question_layout, container, false);

            var elementBasedAdapter =
                new ElementBasedAdapter(Context, new ElementViewHolderFactory());
            // The stored list is handed to a new adapter each time the view is created, so a
            // recreated view shows the same list again.
            elementBasedAdapter.UpdateData(_elements);

            var questionRecyclerView = rootView.FindViewById<RecyclerView>(Resource.Id.recycler_view);
            questionRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            // HasFixedSize tells the RecyclerView that its own size does not depend on adapter
            // content, so changes to the items do not trigger a relayout of the view.
            questionRecyclerView.HasFixedSize = true;
            questionRecyclerView.SetAdapter(elementBasedAdapter);

            return rootView;
        }
    }
}
