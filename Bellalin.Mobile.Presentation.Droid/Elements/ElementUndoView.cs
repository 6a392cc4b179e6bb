/*
 * Shows an undo banner for an element: a trash icon, a formatted message, an undo label and a
 * dismiss icon, all inflated from one layout. SetUp fills the texts and icons from a view model
 * and keeps its undo and close commands, which the two click handlers later run. SetMargins
 * adjusts the outer container's margins. Only the context-only constructor inflates the layout and
 * looks up the child views.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementUndoView : ConstraintLayout, View.IOnClickListener
    {
        private readonly ConstraintLayout _containerView;
        private readonly ImageView _imageBinIcon;
        private readonly TextView _labelTitle;
        private readonly TextView _labelUndo;
        private readonly ImageView _imageDismissIcon;
        /// <summary>
        /// Both commands come from the latest SetUp call and are read at click time, so until SetUp
        /// runs a click does nothing.
        /// </summary>
        private IAsyncCommand _undoCommand;
        private IAsyncCommand _closeCommand;

        public ElementUndoView(Context context) : base(context, null)
        {
            Inflate(Context, Resource.Layout.element_undo_view, this);
            _containerView = FindViewById<ConstraintLayout>(Resource.Id.ContainerView);
            _imageBinIcon = FindViewById<ImageView>(Resource.Id.ImageBinIcon);
            _labelTitle = FindViewById<TextView>(Resource.Id.LabelTitle);
            _labelUndo = FindViewById<TextView>(Resource.Id.LabelUndo);
            _imageDismissIcon = FindViewById<ImageView>(Resource.Id.ImageDismissIcon);
        }

        public ElementUndoView(Context context, IAttributeSet attrs) : base(context, attrs, 0)
        {
        }

        public ElementUndoView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs,
            defStyleAttr)
        {
        }

        public void SetMargins(ElementMargins margins)
        {
            // Returns without change when the container is missing or its layout params carry no
            // margins.
            if (_containerView?.LayoutParameters is not MarginLayoutParams layoutParams) return;
            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            layoutParams.MarginStart = margins.Left.GetValue();
            layoutParams.MarginEnd = margins.Right.GetValue();

            // Assigning the params back makes the view apply the new margins.
            _containerView.LayoutParameters = layoutParams;
        }

        public void SetUp(ElementUndoViewModel viewModel)
        {
            _imageBinIcon?.SetImageResource(Resource.Drawable.icon_trash_white);

            _labelTitle.Text = string.Format(ElementStringResources.ElementUndoMessageFormat, viewModel.Text);

            _undoCommand = viewModel.UndoCommand;
            _closeCommand = viewModel.CloseCommand;

            _labelUndo.Text = ElementStringResources.ElementUndoText;
            // Removing before adding keeps a single subscription when SetUp runs again on the same
            // view.
            _labelUndo.Click -= ButtonUndoOnClick;
            _labelUndo.Click += ButtonUndoOnClick;

            _imageDismissIcon?.SetImageResource(Resource.Drawable.icon_close_white);
            // SetOnClickListener replaces any earlier listener, so repeated SetUp calls don't
            // stack handlers; OnClick handles the tap.
            _imageDismissIcon?.SetOnClickListener(this);
        }

        private void ButtonUndoOnClick(object sender, EventArgs e)
        {
            // The command is started but not awaited, so the handler returns at once.
            _undoCommand?.ExecuteAsync(null).ConfigureAwait(false);
        }

        public void OnClick(View v)
        {
            _closeCommand?.ExecuteAsync(null).ConfigureAwait(false);
        }
    }
}
