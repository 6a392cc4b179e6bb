/*
 * Binds a section header: a title whose style depends on the header type, an optional subtitle and
 * an optional link button that runs a command when tapped.
 */
using System;
using Android.Views;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.DisplayData;
using AndroidX.Core.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class DisplayDataHeaderViewHolder : BaseViewHolder<HeaderDisplayData>
    {
        /// <summary>
        /// Content descriptions are these fixed identifiers, not the displayed text, so they are
        /// the same for every header.
        /// </summary>
        private const string LabelSectionTitleContentDescription = "LabelSectionTitle";
        private const string LabelSectionSubtitleContentDescription = "LabelSectionSubTitle";
        private readonly Android.Widget.TextView _labelHeaderTitle;
        private readonly Android.Widget.TextView _labelHeaderSubtitle;
        private readonly Google.Android.Material.Button.MaterialButton _buttonHeader;
        private IAsyncCommand _command;

        public DisplayDataHeaderViewHolder(View view) : base(view)
        {
            _labelHeaderTitle = view.FindViewById<Android.Widget.TextView>(Resource.Id.LabelHeaderTitle);
            _labelHeaderSubtitle = view.FindViewById<Android.Widget.TextView>(Resource.Id.LabelHeaderSubtitle);
            _buttonHeader = view.FindViewById<Google.Android.Material.Button.MaterialButton>(Resource.Id.ButtonHeader);
        }

        public override void BindViewHolder(HeaderDisplayData dataSource)
        {
            _labelHeaderTitle.Text = dataSource.Title;
            _labelHeaderTitle.ContentDescription = LabelSectionTitleContentDescription;
            // Example: a PrimaryHeader gets the Heading4 bold style; every other header type gets
            // the Heading5 bold style.
            TextViewCompat.SetTextAppearance(_labelHeaderTitle, dataSource.HeaderType == HeaderType.PrimaryHeader ? Resource.Style.Heading4Text_Bold_Secondary_Left : Resource.Style.Heading5Text_Bold_Secondary_Left);

            if (dataSource.Subtitle.IsNotNullOrEmpty())
            {
                _labelHeaderSubtitle.Text = dataSource.Subtitle;
                _labelHeaderSubtitle.Visibility = ViewStates.Visible;
            }
            else
            {
                _labelHeaderSubtitle.Visibility = ViewStates.Gone;
            }
            // Set whether or not the subtitle is shown, so the identifier is in place on every
            // bind.
            _labelHeaderSubtitle.ContentDescription = LabelSectionSubtitleContentDescription;

            // Link is a tuple: Item1 is the button label and Item2 is the command kept for the
            // click handler. Without a link, the button is Gone.
            if (dataSource.Link != null)
            {
                _command = dataSource.Link.Item2;
                _buttonHeader.Text = dataSource.Link.Item1;
                // Removing before adding keeps a single subscription across repeated binds of this
                // holder.
                _buttonHeader.Click -= ButtonHeader_OnClick;
                _buttonHeader.Click += ButtonHeader_OnClick;
                _buttonHeader.Visibility = ViewStates.Visible;
            }
            else
            {
                _buttonHeader.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// The returned task is discarded, so the click returns immediately without awaiting the
        /// command.
        /// </summary>
        private void ButtonHeader_OnClick(object sender, EventArgs e) => _ = _command.ExecuteAsync(null).ConfigureAwait(false);
    }
}
