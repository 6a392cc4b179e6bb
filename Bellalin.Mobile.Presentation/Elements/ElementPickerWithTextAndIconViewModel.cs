/*
 * Combines a label, a tappable icon and a nested picker into one element. The picker keeps its own
 * options, selection and input callback. This model adds only the text, the icon, the icon's async
 * command and optional margins, all fixed once constructed.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Elements
{
    [SuppressMessage("Microsoft", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [ExcludeFromCodeCoverage]
    public sealed class ElementPickerWithTextAndIconViewModel : ElementViewModel
    {
        public string Text { get; }
        public ImageData Icon { get; }
        public IAsyncCommand IconCommand { get; }
        public ElementPickerViewModel PickerViewModel { get; }
        public ElementMargins? ElementMargins { get; }

        public ElementPickerWithTextAndIconViewModel(string text, ImageData icon, IAsyncCommand iconCommand,
            ElementPickerViewModel pickerViewModel, ElementMargins? elementMargins = null)
        {
            Text = text;
            Icon = icon;
            IconCommand = iconCommand;
            PickerViewModel = pickerViewModel;
            ElementMargins = elementMargins;
        }
    }
}
