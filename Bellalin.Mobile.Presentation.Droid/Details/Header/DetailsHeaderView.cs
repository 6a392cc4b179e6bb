/*
 * Fills a static details header from a DetailsHeaderViewModel and optional colour overrides.
 * Initialize inflates the layout into this view, colours the background and title, and sets the
 * icon, title and status. The status label appears only when the text is non-empty and its
 * drawable resolves. The constructors inflate nothing, so the child views exist only after
 * Initialize runs.
 */
using Android.Content;
using Android.Util;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Details.ViewModels.Header;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Droid.Icon;
using Exception = System.Exception;

namespace Bellalin.Mobile.Presentation.Droid.Details.Header
{
    public class DetailsHeaderView : ConstraintLayout
    {
        public DetailsHeaderView(Context context) : base(context)
        {
        }


        public DetailsHeaderView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// The two optional ints are colour resource ids, not ARGB values. A null id falls back to
        /// a default resource below.
        /// </summary>
        public void Initialize(
            DetailsHeaderViewModel headerViewModel,
            int? headerBackgroundColor = null,
            int? headerTitleTextColor = null)
        {
            Throw.IfNull(headerViewModel, nameof(headerViewModel));

            // Because the root is this view, Inflate attaches the layout and returns this view, so
            // the background colour is set on the header itself.
            var parentView = Inflate(Context, Resource.Layout.details_header, this);

            // For example, calling with no colour arguments resolves the dark header background
            // and the inverted text colour through GetCompatColor.
            var safeHeaderBackgroundColor = headerBackgroundColor ?? Resource.Color.DarkHeaderBackground;
            var safeHeaderTitleTextColor = headerTitleTextColor ?? Resource.Color.InvertedText;

            parentView.SetBackgroundColor(Resources.GetCompatColor(safeHeaderBackgroundColor, null));

            var iconImage = FindViewById<RoundedIconView>(Resource.Id.ImageDetailsHeaderIcon);

            iconImage.SetIconImage(headerViewModel.ImageName);

            var titleText = FindViewById<Android.Widget.TextView>(Resource.Id.LabelDetailsHeaderTitle);

            titleText.Text = headerViewModel.Title;
            titleText.SetTextColor(Resources.GetCompatColor(safeHeaderTitleTextColor, null));
            // The null-conditional means a view model without accessibility identifiers leaves the
            // content description null.
            titleText.ContentDescription = headerViewModel.AccessibilityIdentifiers?.TitleIdentifier;

            var statusText = FindViewById<Android.Widget.TextView>(Resource.Id.LabelDetailsHeaderStatusMessage);

            // The drawable lookup runs only for non-empty text. If the image name does not
            // resolve, the label is hidden even though text exists.
            if (headerViewModel.StatusText.IsNotNullOrEmpty() && Resources.TryGetDrawableByName(Context, headerViewModel.StatusImage, out var drawable))
            {
                statusText.Text = headerViewModel.StatusText;
                statusText.SetCompoundDrawablesWithIntrinsicBounds(drawable, null, null, null);
                statusText.ContentDescription = headerViewModel.AccessibilityIdentifiers?.StatusTextIdentifier;
            }
            else
            {
                statusText.Visibility = Android.Views.ViewStates.Gone;
            }
        }
    }
}
