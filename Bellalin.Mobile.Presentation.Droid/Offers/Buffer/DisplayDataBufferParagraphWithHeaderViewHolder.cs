/*
 * Binds a paragraph row by copying the data's description into one label found once in the
 * constructor.
 */
using AndroidX.Core.Text;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer;

namespace Bellalin.Mobile.Presentation.Droid.Offers.Buffer
{
    public class DisplayDataBufferParagraphWithHeaderViewHolder : BaseViewHolder<BufferParagraphWithHeaderDisplayData>
    {
        private readonly TextView _labelSectionDescription;

        public DisplayDataBufferParagraphWithHeaderViewHolder(View view) : base(view)
        {
            // This is the only view the holder touches, so any other content in the layout is not
            // set from the data.
            _labelSectionDescription = view.FindViewById<TextView>(Resource.Id.LabelParagraphDiscountDescription);
        }


        public override void BindViewHolder(BufferParagraphWithHeaderDisplayData dataSource)
        {
            _labelSectionDescription.Text = dataSource.Description;
        }
    }
}
