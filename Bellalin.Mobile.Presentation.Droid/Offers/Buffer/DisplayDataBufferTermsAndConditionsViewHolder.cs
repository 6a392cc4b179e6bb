/*
 * Binds a BufferTermsAndConditionsDisplayData row by copying its title and terms text into the two
 * labels found once in the constructor.
 */
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer;

namespace Bellalin.Mobile.Presentation.Droid.Offers.Buffer
{
    public class DisplayDataBufferTermsAndConditionsViewHolder : BaseViewHolder<BufferTermsAndConditionsDisplayData>
    {
        private readonly TextView _labelSectionTitle;
        private readonly TextView _labelSectionDescription;

        public DisplayDataBufferTermsAndConditionsViewHolder(View view) : base(view)
        {
            _labelSectionTitle = view.FindViewById<TextView>(Resource.Id.LabelTermsTitle);
            _labelSectionDescription = view.FindViewById<TextView>(Resource.Id.LabelTermsDescription);
        }

        /// <summary>
        /// Overwrites both labels on every bind, so a recycled holder never keeps the previous
        /// row's text.
        /// </summary>
        public override void BindViewHolder(BufferTermsAndConditionsDisplayData dataSource)
        {
            _labelSectionTitle.Text = dataSource.Title;
            _labelSectionDescription.Text = dataSource.Terms;
        }
    }
}
