/*
 * Used only when developer mode is active. It adds one toolbar menu item per option key and sends
 * item clicks by their title: a title that matches a key calls onClick with that key and its
 * value, and any other title goes to unhandledOption.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Android.Views;
using AndroidX.AppCompat.Widget;
using Bellalin.Mobile.Application.Support.Developer;

namespace Bellalin.Mobile.Presentation.Droid.Extensions
{
    [ExcludeFromCodeCoverage]
    public static class ToolbarExtensions
    {
        public static void AddDeveloperModeOptions(
            this AndroidX.AppCompat.Widget.Toolbar toolbar, 
            IDictionary<string, string> options, 
            Action<string, string> onClick,
            Action<IMenuItem> unhandledOption = null)
        {
            DeveloperMode.IfActive(() =>
            {
                foreach (var option in options)
                {
                    // The keys become the visible menu titles and are matched again by title when
                    // an item is clicked.
                    toolbar?.Menu.Add(option.Key);
                }

                // Each call adds another handler, so calling it twice on one toolbar adds the
                // items and the handler again.
                toolbar.MenuItemClick += (obj, args) =>
                {
                    if (options.TryGetValue(args.Item.TitleFormatted.ToString(), out var newValue))
                    {
                        onClick?.Invoke(args.Item.TitleFormatted.ToString(), newValue);
                    }
                    else
                    {
                        unhandledOption?.Invoke(args.Item);
                    }
                };
            });
        }
    }
}
