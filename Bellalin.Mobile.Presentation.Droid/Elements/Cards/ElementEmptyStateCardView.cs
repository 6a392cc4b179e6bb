/*
 * An empty-state card with an image, a title, a subtitle and an optional action button, all built
 * from a layout inflated once. SetUp checks the view model, loads the image data and sets the
 * texts. It then turns the subtitle into a clickable link when a link is given, and shows or hides
 * the button depending on whether an action exists.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Java.Interop;

namespace Bellalin.Mobile.Presentation.Droid.Elements.Cards
{
    /// <summary>
    /// The Java class name is registered so the view can be named as a custom element in XML
    /// layouts.
    /// </summary>
    [Android.Runtime.Register("Bellalin.Mobile.Presentation.Droid.Elements.Cards.ElementEmptyStateCardView")]
    public class ElementEmptyStateCardView : FrameLayout
    {
        private readonly ImageView _imageElementEmptyStateCard;
        private readonly TextView _labelElementEmptyStateCardTitle;
        private readonly TextView _labelElementEmptyStateCardSubtitle;
        private readonly ElementActionView _buttonElementEmptyStateCard;

        public ElementEmptyStateCardView(Context context)
            : this(context, null)
        {
        }
        
        public ElementEmptyStateCardView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public ElementEmptyStateCardView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {
        }

        /// <summary>
        /// Every other constructor chains here, passing 0 for each style argument it lacks, so
        /// inflation and child lookup happen in one place.
        /// </summary>
        public ElementEmptyStateCardView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.element_empty_state_card, this);

            _labelElementEmptyStateCardTitle = FindViewById<TextView>(Resource.Id.LabelElementEmptyStateCardTitle);
            _labelElementEmptyStateCardSubtitle = FindViewById<TextView>(Resource.Id.LabelElementEmptyStateCardSubtitle);
            _imageElementEmptyStateCard = FindViewById<ImageView>(Resource.Id.ImageElementEmptyStateCard);
            _buttonElementEmptyStateCard = FindViewById<ElementActionView>(Resource.Id.ButtonElementEmptyStateCard);
        }

        public void SetUp(ElementEmptyStateCardViewModel viewModel)
        {
            // The null check runs before any child view is changed.
            Application.Support.Error.Exception.Throw.IfNull(viewModel);

            _imageElementEmptyStateCard.LoadImageData(viewModel.ImageData, Context);

            _labelElementEmptyStateCardTitle.Text = viewModel.Title;
            // The plain subtitle is set first, so the text is present even when no link is given.
            // A link then reworks the same text below.
            _labelElementEmptyStateCardSubtitle.Text = viewModel.Subtitle;

            if (viewModel.Link != null)
            {
                // Both parts of the Link tuple are passed through together with the full subtitle.
                // The text is left-aligned.
                _labelElementEmptyStateCardSubtitle.SetUpClickableTextView(viewModel.Subtitle,
                    viewModel.Link.Item1, viewModel.Link.Item2, alignment: Alignment.Left);
            }

            if (viewModel.Action != null)
            {
                // The button is made visible here as well, because an earlier SetUp on this view
                // may have set it to Gone.
                _buttonElementEmptyStateCard.Visibility = ViewStates.Visible;
                _buttonElementEmptyStateCard.SetUp(viewModel.Action);
            }
            else
            {
                _buttonElementEmptyStateCard.Visibility = ViewStates.Gone;
            }
        }
    }
}
