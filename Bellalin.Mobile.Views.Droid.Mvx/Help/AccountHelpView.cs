/*
 * Supplies an abstract Android screen base for account help that closes itself when its close
 * image button is tapped, plus a plain holder for the screen's labels, contact button and close
 * button. OnCreate reads Controls only after base.OnCreate returns, so ImageButtonClose must
 * already be assigned by then.
 */
using System;
using Android.OS;
using Bellalin.Mobile.ViewModels.Mvx;
using Button = Android.Widget.Button;
using ImageButton = Android.Widget.ImageButton;
using TextView = Android.Widget.TextView;

namespace Bellalin.Mobile.Views.Droid.Mvx.Help
{
    public abstract class AccountHelpView<TViewModel> : BaseHeadlessView<TViewModel, AccountHelpViewControls>
        where TViewModel : BaseViewModel
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Subscribing after base.OnCreate means the inherited setup has run; a null close
            // button here would throw.
            Controls.ImageButtonClose.Click += CloseView;
        }

        /// <summary>
        /// Tapping close ends the screen through Finish, the same as leaving it.
        /// </summary>
        private void CloseView(object sender, EventArgs args) => Finish();
    }

    public class AccountHelpViewControls
    {
        public TextView LabelTitle { get; set; }
        public TextView LabelDescription { get; set; }
        public Button ButtonContact { get; set; }
        public TextView LabelWeekDays { get; set; }
        public TextView LabelWeekDaysAvailability { get; set; }
        public TextView LabelWeekendSaturday { get; set; }
        public TextView LabelWeekendSaturdayAvailability { get; set; }
        public TextView LabelWeekendSunday { get; set; }
        public TextView LabelWeekendSundayAvailability { get; set; }
        public TextView LabelContactInfo { get; set; }
        public ImageButton ImageButtonClose { get; set; }
    }
}
