/*
 * Presents one tappable list row with an optional leading icon, a label, and a trailing indicator
 * that is either text or an image. The constructors inflate the row layout and cache its child
 * views, and one of three SetUp overloads then fills the row through PopulateElements.
 * PopulateElements stores the click command and re-wires the click handler, so SetUp can be called
 * again on a reused row. A tap runs the most recently stored command.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using AndroidX.ConstraintLayout.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Lists
{
    [Register("Bellalin.Mobile.Presentation.Droid.Lists.SelectableListItem")]
    public class SelectableListItem : ConstraintLayout
    {
        /// <summary>
        /// Replaced on each SetUp; the click handler reads it at tap time, so a rebound row runs
        /// its latest command.
        /// </summary>
        private IAsyncCommand _onClickCommand;
        private readonly ConstraintLayout _containerSelectableListItem;
        private readonly ImageView _imageSelectableListItemIcon;
        private readonly TextView _labelSelectableListItem;
        private readonly TextView _textSelectableListItemIndicator;
        private readonly ImageView _imageSelectableListItemIndicator;

        public SelectableListItem(Context context) : this(context, null)
        {
        }

        public SelectableListItem(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public SelectableListItem(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Inflate(Context, Resource.Layout.selectable_list_item, this);

            _containerSelectableListItem = FindViewById<ConstraintLayout>(Resource.Id.ContainerSelectableListItem);
            _imageSelectableListItemIcon = FindViewById<ImageView>(Resource.Id.ImageSelectableListItemIcon);
            _labelSelectableListItem = FindViewById<TextView>(Resource.Id.LabelSelectableListItem);
            _textSelectableListItemIndicator = FindViewById<TextView>(Resource.Id.TextSelectableListItemIndicator);
            _imageSelectableListItemIndicator = FindViewById<ImageView>(Resource.Id.ImageSelectableListItemIndicator);
        }

        /// <summary>
        /// Zero is Android's null resource id and means no icon, so PopulateElements receives a
        /// null drawable and hides the icon view.
        /// </summary>
        public void SetUp(string label, IAsyncCommand onClickCommand, int iconResource = 0)
        {
            if (iconResource != 0)
            {
                PopulateElements(label, onClickCommand, Context.GetDrawable(iconResource));
            }
            else
            {
                PopulateElements(label, onClickCommand);
            }
        }

        public void SetUp(string iconName, string label, IAsyncCommand onClickCommand)
        {
            // The drawable from the lookup is passed on whatever the lookup returns, and
            // PopulateElements hides the icon when that drawable is null.
            Context.Resources.TryGetDrawableByName(Context, iconName, out var iconDrawable);

            PopulateElements(label, onClickCommand, iconDrawable);
        }

        /// <summary>
        /// This overload never has an icon; a non-null indicatorText shows the text indicator in
        /// place of the image indicator.
        /// </summary>
        public void SetUp(string label, IAsyncCommand onClickCommand, string indicatorText)
        {
            PopulateElements(label, onClickCommand, null, indicatorText);
        }

        private void PopulateElements(string label, IAsyncCommand onClickCommand, Drawable iconDrawable = null, string indicatorText = null)
        {
            _onClickCommand = onClickCommand;
            // Removing the handler before adding it keeps exactly one subscription when SetUp runs
            // several times on the same row.
            _containerSelectableListItem.Click -= ContainerSelectableListItem_OnClick;
            _containerSelectableListItem.Click += ContainerSelectableListItem_OnClick;

            _imageSelectableListItemIcon.SetImageDrawable(iconDrawable);
            // Gone rather than Invisible, so a row without an icon does not keep empty space for
            // it.
            _imageSelectableListItemIcon.Visibility = iconDrawable != null ? ViewStates.Visible : ViewStates.Gone;

            _labelSelectableListItem.Text = label;

            _textSelectableListItemIndicator.Text = indicatorText;
            // Exactly one indicator is visible: for indicatorText "3" the text shows "3" and the
            // image is gone; for null the text is gone and the image shows. An empty string counts
            // as non-null and shows an empty text indicator.
            _textSelectableListItemIndicator.Visibility = indicatorText != null ? ViewStates.Visible : ViewStates.Gone;
            _imageSelectableListItemIndicator.Visibility = indicatorText == null ? ViewStates.Visible : ViewStates.Gone;
        }

        private void ContainerSelectableListItem_OnClick(object sender, EventArgs e)
        {
            // The command's task is started and not awaited, so the click handler returns at once;
            // nothing runs if SetUp has not set a command.
            _onClickCommand?.ExecuteAsync().ConfigureAwait(false);
        }
    }
}
