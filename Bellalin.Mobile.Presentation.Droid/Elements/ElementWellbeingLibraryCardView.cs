/*
 * Shows a library card with a main image, a title, a navigation icon, a description and link text,
 * and runs the view model's command when the card is tapped. The view registers itself as the
 * click listener of the card container once, in the constructor. SetUp only replaces the command
 * and the content, so rebinding needs no listener changes.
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

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementWellbeingLibraryCardView : FrameLayout, View.IOnClickListener
    {
        private IAsyncCommand _command;
        private readonly ImageView _imageWellbeingLibraryCard;
        private readonly TextView _labelWellbeingLibraryCardTitle;
        private readonly ImageView _imageWellbeingLibraryCardIcon;
        private readonly TextView _labelWellbeingLibraryCardDescription;
        private readonly TextView _labelWellbeingLibraryCardLink;

        public ElementWellbeingLibraryCardView(Context context) : this(context, null) { }

        public ElementWellbeingLibraryCardView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public ElementWellbeingLibraryCardView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }

        public ElementWellbeingLibraryCardView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.element_wellbeing_library_card_view, this);

            _imageWellbeingLibraryCard = FindViewById<ImageView>(Resource.Id.ImageWellbeingLibraryCard);
            _labelWellbeingLibraryCardTitle = FindViewById<TextView>(Resource.Id.LabelWellbeingLibraryCardTitle);
            _imageWellbeingLibraryCardIcon = FindViewById<ImageView>(Resource.Id.ImageWellbeingLibraryCardIcon);
            _labelWellbeingLibraryCardDescription = FindViewById<TextView>(Resource.Id.LabelWellbeingLibraryCardDescription);
            _labelWellbeingLibraryCardLink = FindViewById<TextView>(Resource.Id.LabelWellbeingLibraryCardLink);
            // Because of the null-conditional, a layout without this container gets no click
            // listener, and taps on the card then do nothing.
            FindViewById<ConstraintLayout>(Resource.Id.ContainerWellbeingLibraryCard)?
                .SetOnClickListener(this);
        }

        public void SetUp(ElementWellbeingLibraryCardViewModel viewModel)
        {
            // The listener reads this field on each tap, so replacing it here redirects clicks
            // without touching the listener.
            _command = viewModel.Command;

            // The card image and the navigation icon both load through the same extension, with
            // the view's Context and true.
            _imageWellbeingLibraryCard.LoadImageData(viewModel.CardIcon, Context, true);
            _labelWellbeingLibraryCardTitle.Text = viewModel.Title;

            _imageWellbeingLibraryCardIcon.LoadImageData(viewModel.NavigationIcon, Context, true);
            _labelWellbeingLibraryCardDescription.Text = viewModel.Description;

            _labelWellbeingLibraryCardLink.Text = viewModel.Link;
        }

        /// <summary>
        /// A tap before SetUp, or with a null command, does nothing because of the
        /// null-conditional. Otherwise the command's task is started and not awaited.
        /// </summary>
        public void OnClick(View view)
            => _command?.ExecuteAsync().ConfigureAwait(false);
    }
}
