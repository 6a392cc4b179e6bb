/*
 * Contract for placing a given piece of text on the device clipboard.
 */
namespace Bellalin.Mobile.Components.Clipboard
{
    public interface IClipboardComponent
    {
        void CopyToClipboard(string text);
    }
}
