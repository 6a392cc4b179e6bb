/*
 * Displays a menu icon with an optional badge, drawing the icon under one of two styles. SetUp
 * stores the icon resource and then applies the theme and badge state. SetMenuTheme reads that
 * stored resource, so it needs SetUp to have run first.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;

namespace Bellalin.Mobile.Presentation.Droid.Menus
{
    [Register("Bellalin.Mobile.Presentation.Droid.Menus.MenuItemWithBadge")]
    public class MenuItemWithBadge : ConstraintLayout
    {
        /// <summary>
        /// Read by SetMenuTheme, which reloads the icon from this id under the chosen style each
        /// time the theme changes.
        /// </summary>
        private int _itemImageResource;
        private readonly ImageView _imageMenuItem;
        private readonly ImageView _imageMenuItemBadge;

        public MenuItemWithBadge(Context context) : this(context, null)
        {
        }

        public MenuItemWithBadge(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public MenuItemWithBadge(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Inflate(context, Resource.Layout.menu_item_with_badge, this);
            _imageMenuItem = FindViewById<ImageView>(Resource.Id.ImageMenuItem);
            _imageMenuItemBadge = FindViewById<ImageView>(Resource.Id.ImageMenuItemBadge);
        }

        public void SetUp(int itemImageResource, bool isBadgeActive = false, MenuTheme menuTheme = MenuTheme.Primary)
        {
            _itemImageResource = itemImageResource;

            SetMenuTheme(menuTheme);
            SetBadgeActive(isBadgeActive);
        }

        /// <summary>
        /// Gone rather than Invisible, so a hidden badge takes no space in the layout.
        /// </summary>
        public void SetBadgeActive(bool isBadgeActive) => _imageMenuItemBadge.Visibility = isBadgeActive ? ViewStates.Visible : ViewStates.Gone;

        public void SetMenuTheme(MenuTheme menuTheme)
        {
            // A fresh theme built from Resources, not the view's context theme, so only the
            // applied menu style resolves the drawable's theme attributes.
            var theme = Resources.NewTheme();

            // Any value other than Primary uses the secondary style.
            if (menuTheme == MenuTheme.Primary)
            {
                // Force is false, so attributes already present in the theme are not overwritten;
                // on a fresh theme the style supplies them all.
                theme.ApplyStyle(Resource.Style.MenuItem_Primary, false);
            }
            else
            {
                theme.ApplyStyle(Resource.Style.MenuItem_Secondary, false);
            }

            var drawable = ResourcesCompat.GetDrawable(Resources, _itemImageResource, theme);
            _imageMenuItem.SetImageDrawable(drawable);
        }
    }
}
