/*
 * Binds a paragraph containing a link by passing the paragraph text and both parts of the link
 * pair to the clickable text extension on every bind.
 */
using AndroidX.Core.Text;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer;

namespace Bellalin.Mobile.Presentation.Droid.Offers.Buffer
{
    public class DisplayDataBufferParagraphWithLinkViewHolder : BaseViewHolder<BufferParagraphWithLinkDisplayData>
    {
        private readonly TextView _labelParagraphWithLink;

        public DisplayDataBufferParagraphWithLinkViewHolder(View view) : base(view)
        {
            _labelParagraphWithLink = view.FindViewById<TextView>(Resource.Id.LabelParagraphWithLink);
        }

        public override void BindViewHolder(BufferParagraphWithLinkDisplayData dataSource)
        {
            // LinkCommand is a tuple; when it is null both Item1 and Item2 reach the extension as
            // null.
            _labelParagraphWithLink.SetUpClickableTextView(dataSource.ParagraphText, dataSource.LinkCommand?.Item1, dataSource.LinkCommand?.Item2);
        }
    }
}
