/*
 * Holds the logged-out screen's message label, login button and toolbar for the generic logged-out
 * view to fill.
 */
using Android.Widget;
using Toolbar = Bellalin.Mobile.Presentation.Droid.Toolbar.Toolbar;

namespace Bellalin.Mobile.Views.Droid.Mvx.Authentication
{
    public class LoggedOutViewControls
    {
        public TextView LoggedOutMessageTextView { get; set; }

        public Button LoginButton { get; set; }

        public Toolbar Toolbar { get; set; }
    }
}
