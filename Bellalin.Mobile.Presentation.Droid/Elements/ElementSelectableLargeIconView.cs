/*
 * Shows a large rounded icon with a styled title as a tappable list item that runs the view
 * model's command. The single constructor inflates the layout, wires the container's click once,
 * and keeps the icon and title views. SetUp then fills those views and swaps in the command.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Droid.Icon;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Models;
using AndroidX.ConstraintLayout.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementSelectableLargeIconView : FrameLayout
    {
        private IAsyncCommand _onClickCommand;
        private RoundedIconView _imageIcon;
        private TextView _labelTitle;

        /// <summary>
        /// No constructor taking an IAttributeSet is declared, so Android cannot inflate this view
        /// from layout XML; it has to be created in code.
        /// </summary>
        public ElementSelectableLargeIconView(Context context) : base(context) => Initialize(context);

        public void SetUp(ElementSelectableLargeIconViewModel viewModel)
        {
            _imageIcon.SetIconImage(viewModel.ImageData);
            _labelTitle.SetUpStyledTextView(viewModel.Title, viewModel.BoldSubsection, FontStyle.Subsection, TypefaceStyle.Bold, 0, 1f);
            _onClickCommand = viewModel.Command;
        }

        private void Initialize(Context context)
        {
            Inflate(context, Resource.Layout.element_selectable_large_icon_view, this);
            var containerSelectableListItem = FindViewById<ConstraintLayout>(Resource.Id.ContainerSelectableListItem);
            // Subscribed once at construction. SetUp only replaces the command, so repeated setups
            // add no handlers.
            containerSelectableListItem.Click += ContainerSelectableListItem_OnClick;
            _imageIcon = FindViewById<RoundedIconView>(Resource.Id.ImageIcon);
            _labelTitle = FindViewById<TextView>(Resource.Id.LabelTitle);
        }

        private void ContainerSelectableListItem_OnClick(object sender, System.EventArgs e)
        {
            // Not awaited. A click before SetUp finds no command and does nothing.
            _onClickCommand?.ExecuteAsync(null).ConfigureAwait(false);
        }
    }
}
