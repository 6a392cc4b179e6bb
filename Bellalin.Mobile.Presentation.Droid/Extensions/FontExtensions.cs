/*
 * Maps each FontStyle to a typeface loaded from the app's font resources and applies it to text
 * views, edit texts, buttons and text input layouts. The static constructor fills the table once,
 * before any member is first used. It resolves each style's font by name through the application
 * context, so no activity is needed. Every lookup indexes that table directly, so a FontStyle
 * value without an entry throws KeyNotFoundException.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using AndroidX.Core.Content.Resources;
using Bellalin.Mobile.Presentation.Models;
using Google.Android.Material.TextField;
using AndroidApplication = Android.App.Application;

namespace Bellalin.Mobile.Presentation.Droid.Extensions
{
    public static class FontExtensions
    {
        private static readonly IDictionary<FontStyle, Typeface> Typefaces;

        public static void SetFont(this TextView textView, FontStyle style) => textView.Typeface = Typefaces[style];

        public static void SetFont(this EditText view, FontStyle style) => view.Typeface = Typefaces[style];

        public static void SetFont(this Button view, FontStyle style) => view.Typeface = Typefaces[style];

        public static void SetFont(this TextInputLayout textInputLayout, FontStyle style) => textInputLayout.Typeface = Typefaces[style];

        public static Typeface GetTypeface(this FontStyle fontStyle) => Typefaces[fontStyle];

        /// <summary>
        /// Builds the resource name from the "sourcesanspro_" prefix and the suffix ("bold" gives
        /// "sourcesanspro_bold") and looks up its id among the "font" resources of the app package.
        /// </summary>
        private static Typeface CreateTypeface(string suffix)
        {
            Context context = AndroidApplication.Context;
            return ResourcesCompat.GetFont(context, context.Resources.GetIdentifier("sourcesanspro_" + suffix, "font", context.ApplicationInfo.PackageName));
        }

        /// <summary>
        /// Each italic variant adds "it" after the weight name, and the plain Italic style uses
        /// "it" alone.
        /// </summary>
        static FontExtensions() => Typefaces = new Dictionary<FontStyle, Typeface>
        {
            { FontStyle.ExtraLightRegular, CreateTypeface("extralight") },
            { FontStyle.ExtraLightItalic, CreateTypeface("extralightit") },
            { FontStyle.LightRegular, CreateTypeface("light") },
            { FontStyle.LightItalic, CreateTypeface("lightit") },
            { FontStyle.Regular, CreateTypeface("regular") },
            { FontStyle.Italic, CreateTypeface("it") },
            { FontStyle.SemiboldRegular, CreateTypeface("semibold") },
            { FontStyle.SemiboldItalic, CreateTypeface("semiboldit") },
            { FontStyle.BoldRegular, CreateTypeface("bold") },
            { FontStyle.BoldItalic, CreateTypeface("boldit") },
            { FontStyle.BlackRegular, CreateTypeface("black") },
            { FontStyle.BlackItalic, CreateTypeface("blackit") }
        };
    }
}
