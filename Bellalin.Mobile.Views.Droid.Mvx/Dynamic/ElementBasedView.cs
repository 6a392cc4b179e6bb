/*
 * Shows element sections inside an activity. Section keys in the controls model map to
 * ElementCollectionView holders, which are filled from the view model's ElementSections. OnCreate
 * registers the activity as the element updater, populates once and then repopulates on each
 * property change. UpdateElement and UpdateSection refresh a single holder on the main thread.
 */
using Android.OS;

using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Mvx.Dynamic;

using System.ComponentModel;
using System.Linq;

namespace Bellalin.Mobile.Views.Droid.Mvx.Dynamic
{
	/// <summary>
	/// Only narrows the view model type; the behaviour lives in the non-generic class.
	/// </summary>
	public abstract class ElementBasedView<TAppViewModel> : ElementBasedView
		where TAppViewModel : ElementBasedViewModel
	{
	}

	public abstract class ElementBasedView : BaseHeadlessView<ElementBasedViewModel, ElementBasedViewControls>, IElementUpdater
	{
		public virtual IDroidElementViewFactory ElementViewFactory { get; } = new ElementViewFactory();

		public void UpdateElement(int sectionKey, string collectionContext, ElementViewModel elementViewModel)
		{
			IMainThreadComponent mainThread = AppContainerProxy.Instance.GetInstance<IMainThreadComponent>();
			// A missing main-thread component or a section key with no holder turns the update
			// into a no-op.
			mainThread?.RunOnMainThread(() =>
			{
				if (Controls.ElementsHolders.ContainsKey(sectionKey))
				{
					ElementCollectionView holder = Controls.ElementsHolders[sectionKey];
					holder.Update(collectionContext, elementViewModel, ElementViewFactory);
				}
			});
		}

		public void UpdateSection(int sectionKey, ElementCollectionViewModel elementCollectionViewModel)
		{
			IMainThreadComponent mainThread = AppContainerProxy.Instance.GetInstance<IMainThreadComponent>();
			mainThread?.RunOnMainThread(() =>
			{
				if (Controls.ElementsHolders.ContainsKey(sectionKey))
				{
					ElementCollectionView holder = Controls.ElementsHolders[sectionKey];
					holder.Update(elementCollectionViewModel, ElementViewFactory);
				}
			});
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// With no view model nothing is wired: the updater stays unset and nothing is
			// populated.
			if (ViewModel != null)
			{
				ViewModel.ElementUpdater = this;

				PopulateElements();

				// Any property change, not only ElementSections, rebuilds every section.
				ViewModel.PropertyChanged += ViewModel_PropertyChanged;
			}
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e) => PopulateElements();

		private void PopulateElements()
		{
			// Any throws ArgumentNullException if ElementSections is null, and the holder indexer
			// throws for a key with no holder.
			if (ViewModel.ElementSections.Any())
			{
				foreach (ElementSectionViewModel elementSection in ViewModel.ElementSections)
				{
					Controls.ElementsHolders[elementSection.SectionKey]
						.Populate(elementSection.ElementCollections, this, ElementViewFactory);
				}
			}
		}
	}
}
