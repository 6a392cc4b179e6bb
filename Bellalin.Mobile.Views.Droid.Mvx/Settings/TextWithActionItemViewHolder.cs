/*
 * Binds a settings item to a reusable list row that shows a title and an optional subtitle, and
 * reports taps on the whole row to a callback along with the item currently bound. Holders are
 * reused, so each bind replaces the stored item, re-attaches the click handler and sets the
 * subtitle's visibility explicitly.
 */
using System;
using Android.Views;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid;
using Bellalin.Mobile.ViewModels.Mvx.Settings;
using TextView = Android.Widget.TextView;

namespace Bellalin.Mobile.Views.Droid.Mvx.Settings
{
    public class TextWithActionItemViewHolder : BaseViewHolder<BaseSettingsItem>
    {
        /// <summary>
        /// Not readonly because each bind swaps it, so a tap reports the item the row shows now
        /// rather than the first item it displayed.
        /// </summary>
        private BaseSettingsItem _settingsItem;
        private readonly View _parent;
        private readonly Action<BaseSettingsItem> _tapAction;
        private readonly TextView _labelTextWithActionTitle;
        private readonly TextView _labelTextWithActionSubtitle;

        public TextWithActionItemViewHolder(View view, Action<BaseSettingsItem> tapAction) : base(view)
        {
            _parent = view;
            _tapAction = tapAction;

            _labelTextWithActionTitle = view.FindViewById<TextView>(Resource.Id.LabelTextWithActionTitle);
            _labelTextWithActionSubtitle = view.FindViewById<TextView>(Resource.Id.LabelTextWithActionSubtitle);
        }

        public override void BindViewHolder(BaseSettingsItem dataSource)
        {
            _settingsItem = dataSource;

            // Removing before adding keeps exactly one handler subscribed however many times the
            // holder is rebound; otherwise one tap would invoke the action once per bind.
            _parent.Click -= Parent_OnClick;
            _parent.Click += Parent_OnClick;

            _labelTextWithActionTitle.Text = _settingsItem.DisplayText;
            // The content description gets the item's AccessibilityIdentifier, not the display
            // text.
            _labelTextWithActionTitle.ContentDescription = _settingsItem.AccessibilityIdentifier;

            // Both branches set Visibility, so a reused row never keeps a subtitle that was shown
            // for an earlier item.
            if (dataSource.Subtitle.IsNotNullOrEmpty())
            {
                _labelTextWithActionSubtitle.Visibility = ViewStates.Visible;
                _labelTextWithActionSubtitle.Text = dataSource.Subtitle;
            }
            else
            {
                _labelTextWithActionSubtitle.Visibility = ViewStates.Gone;
            }
        }

        private void Parent_OnClick(object sender, EventArgs e)
        {
            // A null callback makes taps do nothing.
            _tapAction?.Invoke(_settingsItem);
        }
    }
}
