/*
 * Holds the no-policies screen's two labels, material contact button and toolbar so the generic
 * no-policies view can fill their text.
 */
using Android.Widget;
using Google.Android.Material.Button;
using Toolbar = Bellalin.Mobile.Presentation.Droid.Toolbar.Toolbar;

namespace Bellalin.Mobile.Views.Droid.Mvx.Authentication
{
    public class NoPoliciesViewControls
    {
        public TextView LabelNoPolicies { get; set; }
        
        public TextView LabelGiveUsACall { get; set; }
        
        public MaterialButton ButtonContactUs { get; set; }

        public Toolbar Toolbar { get; set; }
    }
}
