/*
 * Shows one message string in a single text label.
 */
using Android.Views;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class DisplayDataMessageViewHolder : BaseViewHolder<MessageDisplayData>
    {
        private readonly Android.Widget.TextView _labelMessage;

        public DisplayDataMessageViewHolder(View view) : base(view)
        {
            _labelMessage = view.FindViewById<Android.Widget.TextView>(Resource.Id.LabelMessage);
        }

        public override void BindViewHolder(MessageDisplayData dataSource) => _labelMessage.Text =dataSource.Message;
    }
}
