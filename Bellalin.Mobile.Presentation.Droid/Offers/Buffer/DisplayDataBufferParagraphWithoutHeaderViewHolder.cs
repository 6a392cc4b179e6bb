/*
 * Binds a paragraph with an optional title and a description; the title label is shown only when
 * the data has a non-empty title, and the description is written on every bind.
 */
using AndroidX.Core.Text;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer;

namespace Bellalin.Mobile.Presentation.Droid.Offers.Buffer
{
    public class DisplayDataBufferParagraphWithoutHeaderViewHolder : BaseViewHolder<BufferParagraphWithoutHeaderDisplayData>
    {
        private readonly TextView _labelParagraphTitle;
        private readonly TextView _labelSectionDescription;

        public DisplayDataBufferParagraphWithoutHeaderViewHolder(View view) : base(view)
        {
            _labelParagraphTitle = view.FindViewById<TextView>(Resource.Id.LabelParagraphTitle);
            _labelSectionDescription = view.FindViewById<TextView>(Resource.Id.LabelDiscountDescription);
        }

        public override void BindViewHolder(BufferParagraphWithoutHeaderDisplayData dataSource)
        {
            // Visibility is set in both branches because holders are reused: a row without a title
            // must hide a label that an earlier bind may have made visible.
            if (dataSource.Title.IsNotNullOrEmpty())
            {
                _labelParagraphTitle.Text = dataSource.Title;
                _labelParagraphTitle.Visibility = ViewStates.Visible;
            }
            else
            {
                _labelParagraphTitle.Visibility = ViewStates.Gone;
            }

            _labelSectionDescription.Text = dataSource.Description;
        }
    }
}
