/*
 * Fragment for one offer tab. It inflates a layout that holds a RecyclerView, gives the list a
 * vertical linear layout manager and the margin decoration, and fills it with a
 * NewBusinessOfferAdapter built from the view model's recommended offers and header data.
 */
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.ViewModels.NewBusiness;

namespace Bellalin.Mobile.Views.Droid.Mvx.NewBusiness
{
    public class NewBusinessOfferTabView : Fragment
    {
        public NewBusinessOfferTabViewModel ViewModel { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = inflater.Inflate(Resource.Layout.new_business_offer_tab_view, container, false);

            if (view?.FindViewById<RecyclerView>(Resource.Id.RecyclerViewNewBusinessOfferTab) is RecyclerView recyclerView)
            {
                recyclerView.SetLayoutManager(new LinearLayoutManager(Context));
                recyclerView.AddItemDecoration(new NewBusinessOfferItemDecoration(Resources));

                recyclerView.HasFixedSize = true;

                // ViewModel has to be assigned before the view is created, as CreateFragment in
                // the state adapter does, because it is read here without a null check.
                var adapter = new NewBusinessOfferAdapter(ViewModel.RecommendedOffers, Context, ViewModel.HeaderDisplayData);

                recyclerView.SetAdapter(adapter);
            }

            return view;
        }
    }
}
