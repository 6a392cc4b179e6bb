/*
 * Mutable description of one sheet option: a tuple of text and async command, an option type, and
 * an image lookup key string.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Popup.ViewModels
{
    [ExcludeFromCodeCoverage]
    public sealed class SheetOptionViewModel
    {
        public Tuple<string, IAsyncCommand> OptionAction { get; set; }
        public SheetOptionType OptionType { get; set; }
        public string ImageLookupKey { get; set; }
    }
}
