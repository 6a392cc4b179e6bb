/*
 * Binds a contact row made of a message label and a button that shows the contact number; tapping
 * the button runs the bound model's contact command.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels.Information;
using Bellalin.Mobile.Presentation.Models;
using Google.Android.Material.Button;
using static Bellalin.Mobile.Presentation.Droid.Extensions.TextViewExtensions;

namespace Bellalin.Mobile.Presentation.Droid.Details.Information
{
    public class DetailsInformationContactUsViewHolder : RecyclerView.ViewHolder
    {
        private IAsyncCommand? _buttonCommand;

        private readonly TextView _labelMessage;
        private readonly MaterialButton _buttonCall;

        public DetailsInformationContactUsViewHolder(View view) : base(view)
        {
            _labelMessage = view.FindViewById<TextView>(Resource.Id.LabelMessage);
            _buttonCall = view.FindViewById<MaterialButton>(Resource.Id.ButtonCall);
            // Subscribed once here rather than in BindViewHolder, so rebinding never adds
            // handlers; only the command field changes.
            _buttonCall.Click += ButtonCall_Click;
        }

        public void BindViewHolder(DetailsInformationContactUsViewModel viewModel)
        {
            _labelMessage.SetTextAndFont(viewModel.Message, FontStyle.Body);
            _buttonCall.Text = viewModel.ContactNumber;
            _buttonCommand = viewModel.ContactCommand;
        }

        /// <summary>
        /// Runs synchronously through Execute with a null parameter, unlike the ExecuteAsync calls
        /// in the other holders.
        /// </summary>
        private void ButtonCall_Click(object sender, System.EventArgs e) => _buttonCommand!.Execute(null);
    }
}
