/*
 * Binds a positive-tick row by writing the data's description into a section label that is looked
 * up once when the holder is built and reused on every bind.
 */
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer;

namespace Bellalin.Mobile.Presentation.Droid.Offers.Buffer
{
    public class DisplayDataBufferPositiveTickViewHolder : BaseViewHolder<BufferPositiveTickDisplayData>
    {
        private readonly TextView _labelBufferSectionDescription;
        
        public DisplayDataBufferPositiveTickViewHolder(View view) : base(view)
        {
            _labelBufferSectionDescription = view.FindViewById<TextView>(Resource.Id.LabelBufferSectionDescription);
        }
        
        public override void BindViewHolder(BufferPositiveTickDisplayData dataSource)
        {
            _labelBufferSectionDescription.Text = dataSource.Description;
        }
    }
}
