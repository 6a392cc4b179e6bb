/*
 * Binds a section header row: the title label is found once in the constructor, and each bind
 * replaces its text with the data's title, keeping no other state in the holder.
 */
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer;

namespace Bellalin.Mobile.Presentation.Droid.Offers.Buffer
{
    public class DisplayDataBufferSectionHeaderViewHolder : BaseViewHolder<BufferSectionHeaderDisplayData>
    {
        private readonly TextView _labelSectionHeaderTitle;

        public DisplayDataBufferSectionHeaderViewHolder(View view) : base(view)
        {
            _labelSectionHeaderTitle = view.FindViewById<TextView>(Resource.Id.LabelSectionHeaderTitle);
        }

        public override void BindViewHolder(BufferSectionHeaderDisplayData dataSource)
        {
            _labelSectionHeaderTitle.Text = dataSource.Title;
        }
    }
}
