/*
 * A compound Android view that inflates a product header layout into itself, keeps references to
 * its container, image, icon and two labels, then fills them from a view model and sets the
 * container's margins. Each constructor chains to the three-argument one, which calls Initialize,
 * so the child fields are set before SetUp or SetMargins can use them.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using AndroidX.ConstraintLayout.Widget;

using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementProductHeaderView : ConstraintLayout
    {
        private ConstraintLayout _containerProductHeader;
        private ImageView _imageProductHeader;
        private Icon.RoundedIconView _iconProductHeader;
        private TextView _labelProductHeaderTitle;
        private TextView _labelProductHeaderSubtitle;

        public ElementProductHeaderView(Context context) : this(context, null) { }

        public ElementProductHeaderView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public ElementProductHeaderView(Context context, IAttributeSet attrs, int defStyleAttr)
                : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        public void SetUp(ElementProductHeaderViewModel viewModel)
        {
            // The image is replaced only when a drawable with that name is found; otherwise
            // whatever image the view already shows stays.
            if (Resources.TryGetDrawableByName(Context, viewModel.ImageName, out Drawable drawable))
            {
                _imageProductHeader.SetImageDrawable(drawable);
            }

            _iconProductHeader.SetIconImage(viewModel.IconName);
            _labelProductHeaderTitle.Text = viewModel.Heading;
            _labelProductHeaderSubtitle.Text = viewModel.SubHeading;
        }

        public void SetMargins(ElementMargins margins)
        {
            // If the container's layout parameters do not support margins, the call changes
            // nothing.
            if (_containerProductHeader.LayoutParameters is MarginLayoutParams containerLayoutParams)
            {
                containerLayoutParams.TopMargin = margins.Top.GetValue();
                containerLayoutParams.BottomMargin = margins.Bottom.GetValue();
                // Left maps to MarginStart and Right to MarginEnd, so in a right-to-left layout
                // they land on the opposite sides.
                containerLayoutParams.MarginStart = margins.Left.GetValue();
                containerLayoutParams.MarginEnd = margins.Right.GetValue();
                // Assigning the parameters back makes Android lay the container out again with the
                // new margins.
                _containerProductHeader.LayoutParameters = containerLayoutParams;
            }
        }

        private void Initialize()
        {
            // Passing this as the root attaches the inflated views as children, so the
            // FindViewById calls below can reach them.
            Inflate(Context, Resource.Layout.element_product_header_view, this);
            _containerProductHeader = FindViewById<ConstraintLayout>(Resource.Id.ContainerProductHeader);
            _imageProductHeader = FindViewById<ImageView>(Resource.Id.ImageProductHeader);
            _iconProductHeader = FindViewById<Icon.RoundedIconView>(Resource.Id.IconProductHeader);
            _labelProductHeaderTitle = FindViewById<TextView>(Resource.Id.LabelProductHeaderTitle);
            _labelProductHeaderSubtitle = FindViewById<TextView>(Resource.Id.LabelProductHeaderSubtitle);
        }
    }
}
