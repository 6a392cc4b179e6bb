/*
 * A fragment rather than a list view holder, it shows a shimmering placeholder for a
 * single-product offer card. The shimmer starts as soon as the view is created and stops when the
 * fragment is destroyed.
 */
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using Facebook.Shimmer;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class SingleProductOfferLoadingCardViewHolder : Fragment
    {
        /*************************************************************************************/
        /*  UI ELEMENT REFERENCES                                                            */
        /*************************************************************************************/
        
        private ShimmerFrameLayout _containerShimmerLayout;

        /*************************************************************************************/
        /*  INITIALISATION                                                                   */
        /*************************************************************************************/
        
        public override View OnCreateView(
            LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            
            // attachToRoot is false because the fragment framework adds the returned view to the
            // container itself; the container is passed only so the view gets its layout
            // parameters.
            var view = inflater.Inflate(Resource.Layout.single_product_offer_loading_card_view, container, false);

            _containerShimmerLayout = view.FindViewById<ShimmerFrameLayout>(Resource.Id.ContainerShimmerLayout);

            _containerShimmerLayout.StartShimmer();

            return view;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            
            // This relies on OnCreateView having already assigned _containerShimmerLayout earlier
            // in the fragment's life.
            _containerShimmerLayout.StopShimmer();
        }
    }
}
