/*
 * Gives each tab the title of the view model at the same position in TabViewModels; if that view
 * model is null, the tab's text is set to null.
 */
using System.Collections.Generic;
using Google.Android.Material.Tabs;
using Java.Lang;
using Bellalin.Mobile.ViewModels.NewBusiness;

namespace Bellalin.Mobile.Views.Droid.Mvx.NewBusiness
{
    public class NewBusinessOfferTabConfigurationStrategy : Object, TabLayoutMediator.ITabConfigurationStrategy
    {
        public IList<NewBusinessOfferTabViewModel> TabViewModels { get; set; } = new List<NewBusinessOfferTabViewModel>();

        public void OnConfigureTab(TabLayout.Tab tab, int position) => tab.SetText(TabViewModels[position]?.Title);
    }
}
