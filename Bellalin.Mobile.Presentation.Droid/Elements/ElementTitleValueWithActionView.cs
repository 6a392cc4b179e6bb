/*
 * Displays a title and a value, plus an optional action made of an icon, a label and a command
 * that turns the whole container into a tap target. The four-argument constructor inflates the
 * layout and caches the container and its four children. SetUp switches the container between the
 * actionable and plain states according to the view model, and SetMargins adjusts the container's
 * outer margins on its own. The click handler is attached only in the actionable state, so a tap
 * on a plain row never reaches the stored command.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using System;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementTitleValueWithActionView : Android.Widget.FrameLayout
    {
        /// <summary>
        /// Set only when the view model carries an action. It is not cleared for a plain row, but
        /// the handler that reads it is detached in that case.
        /// </summary>
        private IAsyncCommand _onClickCommand;
        private readonly ConstraintLayout _containerTitleValueWithAction;
        private readonly Android.Widget.TextView _labelTitleValueWithActionTitle;
        private readonly Android.Widget.TextView _labelTitleValueWithActionValue;
        private readonly Android.Widget.ImageView _imageTitleValueWithActionIcon;
        private readonly Android.Widget.TextView _labelTitleValueWithActionText;

        public ElementTitleValueWithActionView(Context context) : this(context, null) { }

        public ElementTitleValueWithActionView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public ElementTitleValueWithActionView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }

        public ElementTitleValueWithActionView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.element_title_value_with_action_view, this);

            _containerTitleValueWithAction = FindViewById<ConstraintLayout>(Resource.Id.ContainerTitleValueWithAction);
            _labelTitleValueWithActionTitle = FindViewById<Android.Widget.TextView>(Resource.Id.LabelTitleValueWithActionTitle);
            _labelTitleValueWithActionValue = FindViewById<Android.Widget.TextView>(Resource.Id.LabelTitleValueWithActionValue);
            _imageTitleValueWithActionIcon = FindViewById<Android.Widget.ImageView>(Resource.Id.ImageTitleValueWithActionIcon);
            _labelTitleValueWithActionText = FindViewById<Android.Widget.TextView>(Resource.Id.LabelTitleValueWithActionText);
        }

        public void SetUp(ElementTitleValueWithActionViewModel viewModel)
        {
            _labelTitleValueWithActionTitle.Text = viewModel.Title;
            _labelTitleValueWithActionValue.Text = viewModel.Value;
            // The action label text is set even when there is no action. In that case the label is
            // hidden below, so the text stays out of sight.
            _labelTitleValueWithActionText.Text = viewModel.ActionLabel;

            // The handler is removed first in both branches. Rebinding from an actionable model to
            // a plain one leaves no click path, and rebinding to another actionable model does not
            // attach the handler twice.
            _containerTitleValueWithAction.Click -= ContainerTitleValueWithAction_OnClick;

            // The action holds the icon image data as its first item and the command as its
            // second.
            if (viewModel.Action is not null)
            {
                _imageTitleValueWithActionIcon.LoadImageData(viewModel.Action.Item1, Context, true);

                // Clickable and Focusable are switched together, so touch and focus agree on
                // whether the row acts.
                _containerTitleValueWithAction.Clickable = true;
                _containerTitleValueWithAction.Focusable = true;
                _imageTitleValueWithActionIcon.Visibility = ViewStates.Visible;
                _labelTitleValueWithActionText.Visibility = ViewStates.Visible;

                _onClickCommand = viewModel.Action.Item2;
                _containerTitleValueWithAction.Click += ContainerTitleValueWithAction_OnClick;
            }
            else
            {
                // Clearing the drawable removes an icon left over from a previous actionable
                // binding, rather than only hiding it.
                _imageTitleValueWithActionIcon.SetImageDrawable(null);

                _containerTitleValueWithAction.Clickable = false;
                _containerTitleValueWithAction.Focusable = false;
                // Gone, unlike Invisible, also removes the icon and label from the layout, so they
                // take up no space in a plain row.
                _imageTitleValueWithActionIcon.Visibility = ViewStates.Gone;
                _labelTitleValueWithActionText.Visibility = ViewStates.Gone;
            }
        }

        public void SetMargins(ElementMargins margins)
        {
            // Margins apply only when the container's layout parameters support them. Otherwise
            // the cast yields null and nothing changes.
            ViewGroup.MarginLayoutParams layoutParams = _containerTitleValueWithAction.LayoutParameters as ViewGroup.MarginLayoutParams;

            if (layoutParams != null)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                // Left and Right become start and end margins, which swap sides in right-to-left
                // layouts.
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                _containerTitleValueWithAction.LayoutParameters = layoutParams;
            }
        }

        /// <summary>
        /// Starts the stored command without awaiting it, so the tap returns immediately.
        /// </summary>
        private void ContainerTitleValueWithAction_OnClick(object sender, EventArgs e)
            => _onClickCommand.ExecuteAsync().ConfigureAwait(false);
    }
}
