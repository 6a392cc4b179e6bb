/*
 * Fills this header from a DetailsHeaderViewModel: SetUp inflates the layout into the view, shows
 * the icon named by the view model, and shows the status label only when both its text and its
 * drawable are available. The constructors inflate nothing, so the child views exist only after
 * SetUp runs.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Details.ViewModels.Header;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Droid.Icon;
using Exception = System.Exception;

namespace Bellalin.Mobile.Presentation.Droid.Details.Header
{
    /// <summary>
    /// Gives the class a fixed Java-side name, so Android layouts and the runtime can refer to it
    /// by that name.
    /// </summary>
    [Register("Bellalin.Mobile.Presentation.Droid.Details.Header.DetailsCollapsingHeaderView")]
    public class DetailsCollapsingHeaderView : ConstraintLayout
    {
        public DetailsCollapsingHeaderView(Context context) : base(context, null)
        {
        }


        /// <summary>
        /// A defStyleAttr of 0 means no theme attribute supplies default styling.
        /// </summary>
        public DetailsCollapsingHeaderView(Context context, IAttributeSet attrs) : base(context, attrs, 0)
        {
        }

        public DetailsCollapsingHeaderView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public void SetUp(DetailsHeaderViewModel headerViewModel)
        {
            Throw.IfNull(headerViewModel, nameof(headerViewModel));

            // Passing this as the root attaches the inflated children to this view, which is why
            // the FindViewById calls below can find them.
            Inflate(Context, Resource.Layout.details_collapsing_header_view, this);

            var iconImage = FindViewById<RoundedIconView>(Resource.Id.ImageDetailsHeaderIcon);
            var statusText = FindViewById<TextView>(Resource.Id.LabelDetailsHeaderStatus);

            iconImage.SetIconImage(headerViewModel.ImageName);

            // Both conditions must hold. The drawable lookup is skipped when the text is empty,
            // and non-empty text is still hidden if the drawable name does not resolve.
            if (headerViewModel.StatusText.IsNotNullOrEmpty() && Resources.TryGetDrawableByName(Context, headerViewModel.StatusImage, out var drawable))
            {
                statusText.Text = headerViewModel.StatusText;
                statusText.SetCompoundDrawablesWithIntrinsicBounds(drawable, null, null, null);
                statusText.ContentDescription = headerViewModel.AccessibilityIdentifiers?.StatusTextIdentifier;
            }
            else
            {
                // Gone also frees the label's layout space, unlike Invisible.
                statusText.Visibility = Android.Views.ViewStates.Gone;
            }
        }
    }
}
