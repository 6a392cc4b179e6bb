/*
 * Shows the footer text row of the settings list: the label is found once when the holder is
 * built, and each bind sets it to the given string.
 */
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid;

namespace Bellalin.Mobile.Views.Droid.Mvx.Settings
{
    public class ItemFooterViewHolder : BaseViewHolder<string>
    {
        private readonly TextView _labelFooterMessage;

        public ItemFooterViewHolder(View view)
            : base(view)
        {
            _labelFooterMessage = view.FindViewById<TextView>(Resource.Id.LabelFooterMessage);
        }

        public override void BindViewHolder(string footerMessage) => _labelFooterMessage.Text = footerMessage;
    }
}
