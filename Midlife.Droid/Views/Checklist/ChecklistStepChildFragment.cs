using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Bellalin.Mobile.Presentation.Droid;
using Bellalin.Mobile.Presentation.Droid.Elements.List;
using Bellalin.Mobile.Presentation.Elements;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using VerticalListSpaceItemDecoration = Bellalin.Mobile.Presentation.Droid.VerticalListSpaceItemDecoration;

namespace Midlife.Droid.Views.Checklist
{
    /// <summary>
    /// Hosts the element list for one checklist step inside ChecklistStepView.
    /// </summary>
    public class ChecklistStepChildFragment : Fragment
    {
        /// <summary>
        /// Per instance, so each fragment shows the list it was built with; one recreated by the
        /// system starts with an empty list.
        /// </summary>
        private IList<ElementViewModel> _elementViewModels = new List<ElementViewModel>();
        
        /// <summary>
        /// The list is not put in the fragment's arguments, so it exists only in this field.
        /// </summary>
        public static Fragment NewInstance(IList<ElementViewModel> elementViewModels)
        {
            var fragment = new ChecklistStepChildFragment();
            fragment._elementViewModels = elementViewModels;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.checklist_step_child_list, container, false);

            var listAdapter = new ElementBasedAdapter(Context, new ElementViewHolderFactory());
            listAdapter.UpdateData(_elementViewModels);

            var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.checklistListFragment);
            recyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            // Uses a negative spacing dimension, so neighbouring items are pulled together rather
            // than spaced apart.
            recyclerView.AddItemDecoration(new VerticalListSpaceItemDecoration(Resources.GetDimensionPixelSize(Resource.Dimension.spacing_neg_two), true));
            recyclerView.HasFixedSize = true;
            recyclerView.SetAdapter(listAdapter);

            return view;
        }
    }
}
