/*
 * Binds a discount section: a title, up to two description lines and a discount amount.
 * Descriptions after the second are never shown, and the second line is hidden on every bind
 * before being shown again, so recycled rows do not keep stale text visible. The amount goes
 * through ConfigureDiscountValueText, which gives amounts containing a percent or point separator
 * to a relative-size text helper and sets any other amount as plain text.
 */
using System.Linq;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer;
using Bellalin.Mobile.ViewModels.Mvx;

namespace Bellalin.Mobile.Presentation.Droid.Offers.Buffer
{
    public class DisplayDataBufferDiscountSectionViewHolder : BaseViewHolder<BufferDiscountSectionDisplayData>
    {
        /// <summary>
        /// Scale handed to SetUpRelativeSizeTextView together with the amount and the separator
        /// found in it.
        /// </summary>
        private const float PercentTextScale = 0.6f;
        
        private readonly TextView _labelDiscountTitle;
        private readonly TextView _labelDiscountAmount;
        private readonly TextView _labelDiscountDescriptionOne;
        private readonly TextView _labelDiscountDescriptionTwo;

        public DisplayDataBufferDiscountSectionViewHolder(View view) : base(view)
        {
            _labelDiscountTitle = view.FindViewById<TextView>(Resource.Id.LabelDiscountTitle);
            _labelDiscountAmount = view.FindViewById<TextView>(Resource.Id.LabelDiscountAmount);
            _labelDiscountDescriptionOne = view.FindViewById<TextView>(Resource.Id.LabelDiscountDescriptionOne);
            _labelDiscountDescriptionTwo = view.FindViewById<TextView>(Resource.Id.LabelDiscountDescriptionTwo);
        }

        public override void BindViewHolder(BufferDiscountSectionDisplayData dataSource)
        {
            _labelDiscountTitle.Text = dataSource.Title;
            // FirstOrDefault yields null for an empty list, so the first line is cleared rather
            // than an exception being thrown.
            _labelDiscountDescriptionOne.Text = dataSource.Descriptions.FirstOrDefault();
            // Hidden first and shown again only when a second description exists, so a holder
            // reused from a two-line row ends up with one line.
            _labelDiscountDescriptionTwo.Visibility = ViewStates.Gone;
            
            if (dataSource.Descriptions.Count > 1)
            {
                _labelDiscountDescriptionTwo.Text = dataSource.Descriptions.ElementAt(1);
                _labelDiscountDescriptionTwo.Visibility = ViewStates.Visible;
            }
            
            ConfigureDiscountValueText(dataSource.Amount);
        }

        private void ConfigureDiscountValueText(string amount)
        {
            // A null or empty amount leaves the label untouched, so it keeps the text from the
            // holder's previous bind.
            if (amount.IsNotNullOrEmpty())
            {
                if (amount.Contains(CommonStrings.ValueSeparatorPercent) || 
                    amount.Contains(CommonStrings.ValueSeparatorPoint))
                {
                    // Percent wins when both separators appear: an amount holding both is split on
                    // the percent separator.
                    var valueSeparator = amount.Contains(CommonStrings.ValueSeparatorPercent) ?
                        CommonStrings.ValueSeparatorPercent : CommonStrings.ValueSeparatorPoint;
                    _labelDiscountAmount.SetUpRelativeSizeTextView(amount, valueSeparator, PercentTextScale);
                }
                else
                {
                    _labelDiscountAmount.Text = amount;
                }
                
            }
        }
    }
}
