/*
 * An app bar that inflates the toolbar layout, sends its up button to the activity's back action,
 * and restyles itself from a ToolbarStyle. A style sets the colours, a logo or a text title,
 * whether the up button shows, and an elevation shadow. SetToolbarStyle skips all work when given
 * a style equal to the current one. SetToolbarTitle shows text only while the current style has no
 * icon, so the title and the logo never show together. In developer mode, extra menu entries are
 * added to the inner toolbar, keyed by their title.
 */
using System;
using System.Collections.Generic;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using Bellalin.Mobile.Application.Support.Developer;
using Bellalin.Mobile.Presentation.Droid.Style;
using Bellalin.Mobile.Presentation.Models;
using static Bellalin.Mobile.Presentation.Droid.Extensions.ResourcesExtensions;
using Google.Android.Material.AppBar;
using FontStyle = Bellalin.Mobile.Presentation.Models.FontStyle;
using Bellalin.Mobile.Presentation.Droid.Extensions;

namespace Bellalin.Mobile.Presentation.Droid.Toolbar
{
    /// <summary>
    /// Register exposes the class to Java under this name, which layout XML uses to refer to it.
    /// </summary>
    [Register("Bellalin.Mobile.Presentation.Droid.Toolbar")]
    public class Toolbar : AppBarLayout
    {
        private const string PropertyElevationName = "elevation";
        /// <summary>
        /// A height in dp, converted to pixels in SetShadow.
        /// </summary>
        private const int ToolbarShadowHeight = 8;
		
        public AppCompatImageButton UpButton { get; set; }

        private ImageView _toolbarImageLogo;
        private TextView _toolbarTitle;
        private AndroidX.AppCompat.Widget.Toolbar _toolbar;
        /// <summary>
        /// Null until the first SetToolbarStyle call. It is compared against incoming styles and
        /// read by SetToolbarTitle.
        /// </summary>
        private ToolbarStyle _currentStyle;

        public Toolbar(Context context) : base(context)
        {
            Initialize();
        }

        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public void SetToolbarStyle(ToolbarStyle style)
        {
            // A style equal to the current one under ToolbarStyle's == operator returns early and
            // leaves the view unchanged.
            if (_currentStyle == style) return;
            SetColors(style);
            SetIcon(style);
            SetFonts();
            SetVisibility(UpButton, style.ShowUpButton);
            SetShadow(style);
            _currentStyle = style;
        }

        public void AddDeveloperModeOptions(IDictionary<string, string> options, Action<string, string> onClick, Action<IMenuItem> unhandledOption = null)
        {
	        // Nothing happens unless developer mode is active. Each option key becomes a menu item
	        // with that key as its title, and every call adds one more click handler.
	        DeveloperMode.IfActive(() =>
	        {
                foreach (var option in options)
                {
                    _toolbar?.Menu.Add(option.Key);
                }

                _toolbar.MenuItemClick += (obj, args) =>
                {
                    // The clicked item's title is looked up as a dictionary key, so only items
                    // whose title exactly matches a key reach onClick. Any other item goes to
                    // unhandledOption.
                    if (options.TryGetValue(args.Item.TitleFormatted.ToString(), out var value))
                    {
                        onClick?.Invoke(args.Item.TitleFormatted.ToString(), value);
                    }
                    else
                    {
                        unhandledOption?.Invoke(args.Item);
                    }
                };
            });
        }

        private void SetShadow(ToolbarStyle style)
        {
            // A style without a shadow sets the elevation to 0, which removes the shadow.
            var shadow = style.ShowShadow ? Resources.ConvertDpToPx(ToolbarShadowHeight) : 0;
            UpdateShadow(shadow);
        }

        private void UpdateShadow(int metric)
        {
            var stateListAnimator = new StateListAnimator();
            // An empty state set matches any view state, so this one animator holds the elevation
            // at metric in every state. It replaces any animator set before.
            stateListAnimator.AddState(new int[]{}, ObjectAnimator.OfFloat(this, PropertyElevationName, metric));
            StateListAnimator = stateListAnimator;
        }
        private void SetFonts() => _toolbarTitle.SetFont(FontStyle.XLargeSemiBold);
        public void SetToolbarTitle(string title)
        {
	        // The title is shown only when the current style has no icon. This includes the case
	        // where no style has been set yet.
	        if (_currentStyle?.IconResource == null || _currentStyle?.IconResource == 0)
	        {
		        _toolbarTitle.Text = title;
		        SetVisibility(_toolbarTitle, true);
		        SetVisibility(_toolbarImageLogo, false);
	        }
        }

        private void Initialize()
        {
            // The layout is inflated into this view, so the FindViewById calls below find its
            // children.
            Inflate(Context, Resource.Layout.toolbar, this);

            UpButton = FindViewById<AppCompatImageButton>(Resource.Id.ButtonUp);
            _toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.AppToolbar);
            _toolbarImageLogo = FindViewById<ImageView>(Resource.Id.ImageLogo);
            _toolbarTitle = FindViewById<TextView>(Resource.Id.LabelTitle);

            // Removing the handler before adding it keeps a single subscription.
            UpButton.Click -= HandleUpClicked;
            UpButton.Click += HandleUpClicked;
        }

        /// <summary>
        /// A context that is not an Activity makes the up button do nothing.
        /// </summary>
        private void HandleUpClicked(object sender, EventArgs e)
        {
            (Context as Activity)?.OnBackPressed();
        }

        private void SetColors(ToolbarStyle style)
        {
            // The style holds colour resource ids, which are resolved through ContextCompat here.
            _toolbar.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, style.BackgroundColor)));
            UpButton.SetColorFilter(new Color(ContextCompat.GetColor(Context, style.IconTintColor)), PorterDuff.Mode.SrcAtop);
            _toolbarTitle.SetTextColor(new Color(ContextCompat.GetColor(Context, style.TextColor)));
        }

        private void SetIcon(ToolbarStyle style)
        {
            // An IconResource of 0 leaves the title and logo visibility as they were.
            if (style.IconResource != 0)
            {
                SetVisibility(_toolbarTitle, false);
                SetVisibility(_toolbarImageLogo, true);
                _toolbarImageLogo.SetImageResource(style.IconResource);
            }
        }

        /// <summary>
        /// Gone, rather than Invisible, frees the hidden view's space in the layout.
        /// </summary>
        private void SetVisibility(View view, bool visible) => view.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
    }
}
