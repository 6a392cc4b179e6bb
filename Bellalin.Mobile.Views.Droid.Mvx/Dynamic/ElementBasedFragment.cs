/*
 * Shows element sections inside a fragment. Each section key maps to an ElementCollectionView in
 * the controls model, and the fragment fills those holders from the view model's ElementSections.
 * OnCreateView populates once, registers the fragment as the view model's element updater and
 * binds the ElementSections property, so a replacement list repopulates through the setter.
 * UpdateElement and UpdateSection refresh one holder on the main thread.
 */
using Android.OS;
using Android.Views;

using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Mvx.Dynamic;

using AndroidX.Fragment.App;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Bellalin.Mobile.Views.Droid.Mvx.Dynamic
{
	/// <summary>
	/// Adds only a constraint on the view model type; all behaviour comes from the non-generic
	/// class.
	/// </summary>
	public abstract class ElementBasedFragment<TAppViewModel> : ElementBasedFragment
		where TAppViewModel : ElementBasedViewModel
	{
	}

	public abstract class ElementBasedFragment : BaseHeadlessFragment<ElementBasedViewModel, ElementBasedViewControls>,
		IElementUpdater
	{
		public virtual IDroidElementViewFactory ElementViewFactory { get; } = new ElementViewFactory();

		private IList<ElementSectionViewModel> _elementSections;

		public IList<ElementSectionViewModel> ElementSections
		{
			get => _elementSections;
			set
			{
				_elementSections = value;

				// PopulateElements reads ViewModel.ElementSections, not the stored field, so the
				// value set here is kept but the view is built from the view model's list.
				PopulateElements();
			}
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = base.OnCreateView(inflater, container, savedInstanceState);

			PopulateElements();

			ViewModel.ElementUpdater = this;

			// Each change to the view model's ElementSections goes to UpdateElementSections and
			// then to the setter above.
			Binder.BindPropertyToAction(
				new PropertyToActionBindingDescription<ElementBasedViewModel, IList<ElementSectionViewModel>>
				{
					Action = UpdateElementSections,
					SourceObject = ViewModel,
					SourcePropertyExpression = vm => vm.ElementSections,
				});

			return view;
		}

		private void UpdateElementSections(IList<ElementSectionViewModel> elementSections) =>
			ElementSections = elementSections;

		public void UpdateElement(int sectionKey, string collectionContext, ElementViewModel elementViewModel)
		{
			IMainThreadComponent mainThread = AppContainerProxy.Instance.GetInstance<IMainThreadComponent>();
			// If no IMainThreadComponent is registered, the update is skipped; a section key with
			// no holder is also ignored rather than throwing.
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

		private void PopulateElements()
		{
			if(ViewModel.ElementSections.IsNotNullOrEmpty())
			{
				foreach (ElementSectionViewModel elementSection in ViewModel.ElementSections)
				{
					// Unlike the update methods, this indexer throws KeyNotFoundException when a
					// section's key has no holder in the controls model.
					Controls.ElementsHolders[elementSection.SectionKey]
						.Populate(elementSection.ElementCollections, Context, ElementViewFactory);
				}
			}
		}
	}
}
