/*
 * Binds a bullet row in the buffer offer list: the label is found once when the holder is built,
 * and each bind only writes the data's description into it.
 */
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer;

namespace Bellalin.Mobile.Presentation.Droid.Offers.Buffer
{
    public class DisplayDataBufferBulletViewHolder : BaseViewHolder<BufferBulletDisplayData>
    {
        private readonly TextView _labelBufferSectionDescription;
        
        public DisplayDataBufferBulletViewHolder(View view) : base(view)
        {
            // Looking the label up here, not in BindViewHolder, means recycled rows skip the view
            // search on every bind.
            _labelBufferSectionDescription = view.FindViewById<TextView>(Resource.Id.LabelDescription);
        }

        public override void BindViewHolder(BufferBulletDisplayData dataSource)
        {
            _labelBufferSectionDescription.Text = dataSource.Description;
        }
    }
}
