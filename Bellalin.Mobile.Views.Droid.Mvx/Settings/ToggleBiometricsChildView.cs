/*
 * Inflates the biometrics settings layout into this ConstraintLayout and finds the header text and
 * the switch in the constructor. SetUp copies the header text once and binds the switch to the
 * view model's switch sub-view-model. All constructors chain to the four-argument one, so the
 * fields are assigned before SetUp can use them.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Settings;
using TextView = Android.Widget.TextView;

namespace Bellalin.Mobile.Views.Droid.Mvx.Settings
{
    public class ToggleBiometricsChildView : ConstraintLayout
    {
        private readonly TextView _headerTextView;
        private readonly ElementSwitchInputView _switchInputView;

        /// <summary>
        /// The shorter constructors pass null attributes and zero style values down the chain.
        /// </summary>
        public ToggleBiometricsChildView(Context context) : this(context, null)
        {
        }

        public ToggleBiometricsChildView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ToggleBiometricsChildView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {
        }

        public ToggleBiometricsChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(context, Resource.Layout.biometrics_settings_child_view, this);

            _headerTextView = FindViewById<TextView>(Resource.Id.HeaderTextView);
            _switchInputView = FindViewById<ElementSwitchInputView>(Resource.Id.SwitchInputView);
        }

        public void SetUp(IToggleBiometricsChildViewModel childViewModel, IBindingBuilder bindingBuilder)
        {
            // The header is copied once; this view does not read later changes to HeaderViewText.
            _headerTextView.Text = childViewModel.HeaderViewText;

            // The switch is configured only through this binding, never set directly here.
            bindingBuilder.Using<ElementSwitchInputView, IToggleBiometricsChildViewModel>().Bind(_switchInputView).To(childViewModel, x => x.SwitchInputViewModel).Apply();
        }
    }
}
