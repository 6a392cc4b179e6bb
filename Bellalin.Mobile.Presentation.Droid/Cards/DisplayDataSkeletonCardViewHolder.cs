/*
 * Loading placeholder card. It never reads the bound data and only starts the shimmer animation of
 * the layout found in its constructor.
 */
using Android.Views;
using Bellalin.Mobile.ViewModels.DisplayData;
using Facebook.Shimmer;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class DisplayDataSkeletonCardViewHolder
        : BaseViewHolder<CardDisplayData>
    {
        private readonly ShimmerFrameLayout _containerShimmerLayout;

        public DisplayDataSkeletonCardViewHolder(View view)
            : base(view)
        {
            _containerShimmerLayout = view.FindViewById<ShimmerFrameLayout>(Resource.Id.ContainerShimmerLayout);
        }

        public override void BindViewHolder(CardDisplayData dataSource)
        {
            // Runs on every bind, so a reused placeholder restarts its animation.
            _containerShimmerLayout.StartShimmer();
        }
    }
}
