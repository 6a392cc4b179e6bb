/*
 * Shows a titled card with a value pill whose color, background tint and text style reflect a low,
 * medium or high progress status, and runs a command when the card is tapped. The constructor
 * inflates the layout and caches its five children. SetUp stores the command, fills in the texts,
 * picks the three status resources and wires the click handler. The handler reads the command
 * field at click time, so a later SetUp swaps the command without rewiring anything.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;
using System;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementTitlePillView : Android.Widget.FrameLayout
    {
        private IAsyncCommand _clickCommand;
        private readonly ConstraintLayout _containerTitlePillCard;
        private readonly Android.Widget.ImageView _imageTitlePillColor;
        private readonly Android.Widget.TextView _labelTitlePillTitle;
        private readonly Android.Widget.ImageView _imageTitlePillBackground;
        private readonly Android.Widget.TextView _labelTitlePillValue;

        public ElementTitlePillView(Context context) : this(context, null) { }

        public ElementTitlePillView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public ElementTitlePillView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Inflate(Context, Resource.Layout.element_title_pill_view, this);

            _containerTitlePillCard = FindViewById<ConstraintLayout>(Resource.Id.ContainerTitlePillCard);
            _imageTitlePillColor = FindViewById<Android.Widget.ImageView>(Resource.Id.ImageTitlePillColor);
            _labelTitlePillTitle = FindViewById<Android.Widget.TextView>(Resource.Id.LabelTitlePillTitle);
            _imageTitlePillBackground = FindViewById<Android.Widget.ImageView>(Resource.Id.ImageTitlePillBackground);
            _labelTitlePillValue = FindViewById<Android.Widget.TextView>(Resource.Id.LabelTitlePillValue);
        }

        public void SetUp(ElementTitlePillViewModel viewModel)
        {
            _clickCommand = viewModel.Command;

            _labelTitlePillTitle.Text = viewModel.Title;
            _labelTitlePillValue.Text = viewModel.PillValue;

            // Each status maps to a matching color, background variant and text style. A value
            // outside the three throws. By then the command and both texts have already been
            // updated, but no color or style has been applied.
            var (colorId, backgroundId, styleId) = viewModel.ProgressStatus switch
            {
                ProgressStatus.Low => (Resource.Color.StatusError, Resource.Color.StatusErrorVariant, Resource.Style.StatusText_Low),
                ProgressStatus.Medium => (Resource.Color.StatusWarning, Resource.Color.StatusWarningVariant, Resource.Style.StatusText_Medium),
                ProgressStatus.High => (Resource.Color.StatusSuccess, Resource.Color.StatusSuccessVariant, Resource.Style.StatusText_High),
                _ => throw new ArgumentException($"Unknown status value encountered: {viewModel.ProgressStatus}"),
            };

            // A color resource is passed as the image, so the indicator shows that flat color.
            _imageTitlePillColor.SetImageResource(colorId);

            // Mutate gives this view its own copy of the drawable state, so tinting it does not
            // change other views that share the same background resource. If the image has no
            // drawable, or the drawable is not a gradient shape, the tint is skipped.
            if (_imageTitlePillBackground.Drawable?.Mutate() is GradientDrawable background)
            {
                background.SetColor(ContextCompat.GetColor(Context, backgroundId));
            }

            TextViewCompat.SetTextAppearance(_labelTitlePillValue, styleId);

            // Removing the handler before adding it keeps exactly one handler attached, however
            // many times SetUp runs on this view.
            _containerTitlePillCard.Click -= ContainerTitlePillCard_OnClick;
            _containerTitlePillCard.Click += ContainerTitlePillCard_OnClick;
        }

        /// <summary>
        /// The command's task is started and not awaited, so the click returns at once.
        /// </summary>
        private void ContainerTitlePillCard_OnClick(object sender, EventArgs e)
            => _clickCommand.ExecuteAsync().ConfigureAwait(false);
    }
}
