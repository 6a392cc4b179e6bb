/*
 * Callbacks for an information popup's button tap and link tap.
 */
namespace Bellalin.Mobile.Presentation.Droid.Popup
{
    public interface IInformationPopupListener
    {
        void OnButtonClicked();

        void OnLinkClicked();
    }
}
