// Stand-in for AndroidX.Core (ContextCompat, ResourcesCompat, MenuItemCompat, DrawableCompat, ColorUtils,
// NotificationCompat building a notification, FileProvider), AndroidX.Core.Text's HtmlCompat,
// AndroidX.Lifecycle/SavedState owner interfaces the SDK bindings name, AndroidX.Browser custom tabs
// (opening one starts a VIEW intent) and AndroidX.Biometric (no biometric hardware here: none enrolled).
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Hosting;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Core.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        public static Color GetColor(Context context, int id) => context.Resources.GetColor(id, context.Theme);
        public static ColorStateList GetColorStateList(Context context, int id) => context.Resources.GetColorStateList(id, context.Theme);
        public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id, context.Theme);
        public static Permission CheckSelfPermission(Context context, string permission) => (Permission)context.CheckSelfPermission(permission);
        /// <summary>
        /// The options bundle is ignored here, while AndroidX ContextCompat passes it to
        /// StartActivity with the intent.
        /// </summary>
        public static void StartActivity(Context context, Intent intent, Android.OS.Bundle options) => context.StartActivity(intent);
    }

    public class FileProvider : Java.Lang.Object
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file) =>
            Android.Net.Uri.Parse("content://" + authority + "/" + Uri.EscapeDataString(System.IO.Path.GetFileName(file.AbsolutePath)));
    }
}

namespace AndroidX.Core.Content.Resources
{
    public class ResourcesCompat : Java.Lang.Object
    {
        public static Typeface GetFont(Context context, int id)
        {
            // Uses the resource's entry name as a font family, unlike ResourcesCompat, which loads
            // the font file the resource points to.
            var (_, name) = AndroidHost.ResourceName(id);
            return Typeface.Create(name, TypefaceStyle.Normal);
        }
        public static Drawable GetDrawable(Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => res.GetDrawable(id, theme);
        public static Color GetColor(Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => res.GetColor(id, theme);
    }
}

namespace AndroidX.Core.Graphics
{
    public class ColorUtils : Java.Lang.Object
    {
        /// <summary>
        /// There is no range check here; AndroidX throws IllegalArgumentException when alpha is
        /// outside 0 to 255.
        /// </summary>
        public static int SetAlphaComponent(int color, int alpha) => (color & 0x00FFFFFF) | (alpha << 24);
    }
}

namespace AndroidX.Core.Graphics.Drawable
{
    public class DrawableCompat : Java.Lang.Object
    {
        public static Android.Graphics.Drawables.Drawable Wrap(Android.Graphics.Drawables.Drawable drawable) => drawable;
        public static void SetTint(Android.Graphics.Drawables.Drawable drawable, int tint) => drawable?.SetTint(tint);
    }
}

namespace AndroidX.Core.View
{
    public class MenuItemCompat : Java.Lang.Object
    {
        public static void SetContentDescription(IMenuItem menuItem, Java.Lang.ICharSequence contentDescription) => SetContentDescription(menuItem, contentDescription?.ToString());
        public static void SetContentDescription(IMenuItem menuItem, string contentDescription)
        {
            if (menuItem is MenuItemImpl impl) impl.ContentDescription = contentDescription;
        }
    }
}

namespace AndroidX.Core.Text
{
    // Named by a using in the Droid parts; no member of it is called.
    internal static class NamespaceAnchor { }
}

namespace AndroidX.Core.App
{
    public class NotificationCompat : Java.Lang.Object
    {
        public const string CategoryEvent = "event";

        public abstract class Style : Java.Lang.Object { }

        public class BigTextStyle : Style
        {
            public string Text { get; private set; }
            public BigTextStyle BigText(string cs) { Text = cs; return this; }
        }

        /// <summary>Builds a notification with the title, text and content intent that were set.</summary>
        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();
            public Builder(Context context) { }
            public Builder(Context context, string channelId) { notification.ChannelId = channelId; }
            public Builder SetContentTitle(string title) { notification.Title = title; return this; }
            public Builder SetContentText(string text) { notification.Text = text; return this; }
            public Builder SetContentTitle(Java.Lang.ICharSequence title) => SetContentTitle(title?.ToString());
            public Builder SetContentText(Java.Lang.ICharSequence text) => SetContentText(text?.ToString());
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetContentInfo(string info) => this;
            public Builder SetColor(int argb) => this;
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
            public Builder SetCategory(string category) => this;
            /// <summary>
            /// Big text replaces the content text here; on Android the style's text is shown only
            /// when the notification is expanded.
            /// </summary>
            public Builder SetStyle(Style style) { if (style is BigTextStyle b && b.Text != null) notification.Text = b.Text; return this; }
            public Builder SetVisibility(int visibility) => this;
            public Builder SetDefaults(int defaults) => this;
            /// <summary>
            /// Returns the same Notification object on every call, so later setter calls change
            /// notifications already built, where NotificationCompat builds a new one each time.
            /// </summary>
            public Notification Build() => notification;
        }
    }

    public class NotificationManagerCompat : Java.Lang.Object
    {
        readonly NotificationManager manager = new NotificationManager();
        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();
        public void Notify(int id, Notification notification) => manager.Notify(id, notification);
    }
}

namespace AndroidX.SavedState
{
    public interface ISavedStateRegistryOwner : AndroidX.Lifecycle.ILifecycleOwner { }
}

namespace AndroidX.Lifecycle
{
    public interface IViewModelStoreOwner : IJavaObject, IDisposable { }
}

namespace AndroidX.Browser.CustomTabs
{
    public class CustomTabsIntent : Java.Lang.Object
    {
        CustomTabsIntent(Intent intent) { Intent = intent; }
        public Intent Intent { get; }

        /// <summary>Opens the URL: here, a VIEW intent to the host (recorded, as no browser runs).</summary>
        public void LaunchUrl(Context context, Android.Net.Uri url)
        {
            Intent.SetData(url);
            // Records the URL with the host instead of starting an activity, and the context
            // argument is ignored.
            AndroidHost.Record("browser", url?.ToString(), this);
        }

        public class Builder : Java.Lang.Object
        {
            public Builder() { }
            public Builder(CustomTabsSession session) { }
            /// <summary>
            /// The toolbar colour, title and animation setters store nothing here, so the built
            /// intent carries none of those extras.
            /// </summary>
            public Builder SetToolbarColor(int color) => this;
            public Builder SetShowTitle(bool showTitle) => this;
            public Builder SetStartAnimations(Context context, int enterResId, int exitResId) => this;
            public Builder SetExitAnimations(Context context, int enterResId, int exitResId) => this;
            public CustomTabsIntent Build() => new CustomTabsIntent(new Intent(Intent.ActionView));
        }
    }
}

namespace AndroidX.Biometric
{
    public class BiometricManager : Java.Lang.Object
    {
        public const int BiometricSuccess = 0;
        public const int BiometricErrorNoneEnrolled = 11;
        public const int BiometricErrorNoHardware = 12;

        public static BiometricManager From(Context context) => new BiometricManager();

        /// <summary>No biometric hardware is here.</summary>
        public int CanAuthenticate(int authenticators) => BiometricErrorNoHardware;
        public int CanAuthenticate() => BiometricErrorNoHardware;

        public static class Authenticators
        {
            public const int BiometricStrong = 15;
        }
    }

    public class BiometricPrompt : Java.Lang.Object
    {

        readonly AuthenticationCallback callback;

        public BiometricPrompt(AndroidX.Fragment.App.FragmentActivity activity, Java.Util.Concurrent.IExecutor executor, AuthenticationCallback callback) { this.callback = callback; }
        public BiometricPrompt(AndroidX.Fragment.App.FragmentActivity activity, AuthenticationCallback callback) { this.callback = callback; }
        public BiometricPrompt(AndroidX.Fragment.App.Fragment fragment, Java.Util.Concurrent.IExecutor executor, AuthenticationCallback callback) { this.callback = callback; }

        public abstract class AuthenticationCallback : Java.Lang.Object
        {
            public virtual void OnAuthenticationError(int errorCode, Java.Lang.ICharSequence errString) { }
            public virtual void OnAuthenticationFailed() { }
            public virtual void OnAuthenticationSucceeded(AuthenticationResult result) { }
        }

        public class AuthenticationResult : Java.Lang.Object
        {
            public CryptoObject CryptoObject { get; }
        }

        public class CryptoObject : Java.Lang.Object
        {
            public CryptoObject(Javax.Crypto.Cipher cipher) { Cipher = cipher; }
            public Javax.Crypto.Cipher Cipher { get; }
        }

        public class PromptInfo : Java.Lang.Object
        {
            public string Title { get; private set; }
            public class Builder : Java.Lang.Object
            {
                readonly PromptInfo info = new PromptInfo();
                public Builder SetTitle(string title) { info.Title = title; return this; }
                public PromptInfo Build() => info;
            }
        }
    }
}
