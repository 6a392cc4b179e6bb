/*
 * Sets a view's accessibility content description to the identifier and the context joined by one
 * space.
 */
using Android.Views;

namespace Bellalin.Mobile.Presentation.Droid.Extensions
{
    public static class ViewContentDescriptionExtensions
    {
        public static void SetContentDescription(this View view, string identifier, string context) => 
            view.ContentDescription = $"{identifier} {context}";
    }
}
