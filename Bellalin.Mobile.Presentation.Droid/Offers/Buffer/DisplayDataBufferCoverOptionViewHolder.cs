/*
 * Binds a cover-option row with a title, a description and an action button. The three views are
 * found once in the constructor, and each bind fills the labels and hands the row's user action to
 * the button.
 */
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer;

namespace Bellalin.Mobile.Presentation.Droid.Offers.Buffer
{
    public class DisplayDataBufferCoverOptionViewHolder : BaseViewHolder<BufferCoverOptionDisplayData>
    {
        private readonly TextView _labelSectionTitle;
        private readonly TextView _labelSectionDescription;
        private readonly ElementActionView _buttonUserAction;
        
        public DisplayDataBufferCoverOptionViewHolder(View view) : base(view)
        {
            _labelSectionTitle = view.FindViewById<TextView>(Resource.Id.LabelSectionHeader);
            _labelSectionDescription = view.FindViewById<TextView>(Resource.Id.LabelSectionDescription);
            _buttonUserAction = view.FindViewById<ElementActionView>(Resource.Id.ButtonUserAction);
        }

        public override void BindViewHolder(BufferCoverOptionDisplayData dataSource)
        {
            _labelSectionTitle.Text = dataSource.Title;
            _labelSectionDescription.Text = dataSource.Description;
            // The holder keeps no copy of the action; whatever ElementActionView.SetUp does with
            // it decides what the button shows and runs.
            _buttonUserAction.SetUp(dataSource.UserAction);
        }
    }
}
