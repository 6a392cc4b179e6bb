/*
 * Shows the title and subtitle of a new-business offer header in two labels.
 */
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.NewBusiness;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class DisplayDataOfferHeaderViewHolder : BaseViewHolder<NewBusinessOfferHeaderDisplayData>
    {
        private readonly TextView _labelTitle;
        private readonly TextView _labelSubtitle;

        public DisplayDataOfferHeaderViewHolder(View view) : base(view)
        {
            _labelTitle = view.FindViewById<TextView>(Resource.Id.LabelOfferHeaderTitle);
            _labelSubtitle = view.FindViewById<TextView>(Resource.Id.LabelOfferHeaderSubtitle);
        }

        public override void BindViewHolder(NewBusinessOfferHeaderDisplayData dataSource)
        {
            // The null-conditional access means a null data source sets both texts to null instead
            // of throwing.
            _labelTitle.Text = dataSource?.Title;
            _labelSubtitle.Text = dataSource?.Subtitle;
        }
    }
}
