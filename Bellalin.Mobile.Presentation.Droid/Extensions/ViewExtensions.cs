/*
 * Keyboard and scrolling helpers for views. The keyboard methods focus the view first, then call
 * the input method manager taken from the application context. ScrollIntoView walks up to the
 * nearest ScrollView or NestedScrollView ancestor, converts the view's position into that
 * ancestor's coordinates and smoothly scrolls vertically to the view's top.
 */
using System.Diagnostics.CodeAnalysis;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.Core.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Extensions
{
    [ExcludeFromCodeCoverage]
    public static class ViewExtensions
    {
        public static void ShowKeyboard(this View view)
        {
            // Focus comes first, so the soft keyboard targets this view.
            view.RequestFocus();
            GetInputMethodManager().ShowSoftInput(view, ShowFlags.Implicit);
        }

        public static void HideKeyboard(this View view)
        {
            view.RequestFocus();
            // NotAlways hides the keyboard unless it was opened with the forced flag.
            GetInputMethodManager().HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.NotAlways);
        }

        public static void ScrollIntoView(this View view)
        {
            if (FindScrollableParent(view, out var parent))
            {
                // The empty rect starts at the origin; after the offset, its Top is the view's top
                // in the scroller's coordinates, so a view 300 px down the content scrolls to y
                // 300.
                var delta = new Rect();
                parent.OffsetDescendantRectToMyCoords(view, delta);

                if (parent is ScrollView scrollView)
                {
                    // The horizontal scroll position is always 0; only the vertical position
                    // moves.
                    scrollView.SmoothScrollTo(0, delta.Top);
                }
                else if (parent is NestedScrollView nestedScrollView)
                {
                    nestedScrollView.SmoothScrollTo(0, delta.Top);
                }
            }
        }

        private static bool FindScrollableParent(View view, out ViewGroup parent)
        {
            parent = null;
            var result = false;

            // Climbs the parents until it meets the first scroll container or a parent that is not
            // a View; there the cast gives null and the loop ends with false.
            while (view?.Parent != null)
            {
                if (view.Parent is ScrollView scrollView)
                {
                    parent = scrollView;
                    result = true;
                    break;
                }
                else if (view.Parent is NestedScrollView nestedScrollView)
                {
                    parent = nestedScrollView;
                    result = true;
                    break;
                }

                view = view.Parent as View;
            }

            return result;
        }

        private static InputMethodManager GetInputMethodManager()
        {
            var context = Android.App.Application.Context;
            return (InputMethodManager)context.GetSystemService(Context.InputMethodService);
        }
    }
}
