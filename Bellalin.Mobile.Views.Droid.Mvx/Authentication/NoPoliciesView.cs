/*
 * Sets the no-policies screen's toolbar title, two labels and contact button text from login and
 * no-policies resources after the base view creates its controls.
 */
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Resources.Authentication;
using Container = Bellalin.Mobile.Application.Support.Injection.Container;

namespace Bellalin.Mobile.Views.Droid.Mvx.Authentication
{
    public abstract class NoPoliciesView<TViewModel> :
        BaseHeadlessView<TViewModel, NoPoliciesViewControls>
        where TViewModel : BaseViewModel
    {
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            // The two resource lookups are independent, so a missing login resource set only skips
            // the title.
            if (Container.AppContainerProxy.Instance.TryGetInstance<ILoginResources>(out var loginResources))
            {
                Controls.Toolbar.SetToolbarTitle(loginResources.Login);
            }

            if (Container.AppContainerProxy.Instance.TryGetInstance<INoPoliciesResources>(out var noPoliciesResources))
            {
                // Both labels get text together with a medium font, while the contact button only
                // gets its text.
                Controls.LabelNoPolicies.SetTextAndFont(noPoliciesResources.NoPoliciesNoActivePolicies, Presentation.Models.FontStyle.Medium);
                Controls.LabelGiveUsACall.SetTextAndFont(noPoliciesResources.NoPoliciesContactUs, Presentation.Models.FontStyle.Medium);
                Controls.ButtonContactUs.Text = noPoliciesResources.NoPoliciesNumber;
            }
        }
    }
}
