using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels.CallToAction;
using Bellalin.Mobile.Presentation.Details.ViewModels.Header;
using Bellalin.Mobile.Presentation.Details.ViewModels.Information;
using Bellalin.Mobile.Presentation.Details.ViewModels.Status;
using Bellalin.Mobile.ViewModels.Support.Products.Details.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products.Details.Header;

namespace Bellalin.Mobile.ViewModels.Support.Details
{
    /// <summary>
    /// Base class for details view model creators.
    /// </summary>
    public abstract class BaseDetailsViewModelCreator
    {
        /// <summary>
        /// Kept private so that derived creators build headers only through CreateHeaderViewModel.
        /// </summary>
        private readonly IProductDetailsHeaderViewModelCreator _headerViewModelCreator;

        /// <summary>
        /// Constructor for base details view model creators.
        /// </summary>
        /// <param name="headerViewModelCreator">Creator for product details header view models</param>
        protected BaseDetailsViewModelCreator(IProductDetailsHeaderViewModelCreator headerViewModelCreator)
        {
            // The creator is stored without a null check. A null creator is only found out later,
            // when CreateHeaderViewModel is called.
            _headerViewModelCreator = headerViewModelCreator;
        }

        /// <summary>
        /// Create details header view model.
        /// </summary>
        /// <param name="title">Title to add to the view model</param>
        /// <param name="imageName">Image to show</param>
        /// <param name="validityState">State of the related policy</param>
        /// <returns>Instance of the view model</returns>
        protected DetailsHeaderViewModel CreateHeaderViewModel(
            string title,
            string imageName,
            Models.Products.PolicyValidityState validityState)
        {
            // Header building is handed entirely to the injected creator. This base class adds no
            // default for a null title or image.
            return _headerViewModelCreator.Create(title, imageName, validityState);
        }

        /// <summary>
        /// Create details call to action view model.
        /// </summary>
        /// <param name="callToActions">Items to be defined in the view model</param>
        /// <returns>Instance of the view model</returns>
        protected DetailsCallToActionViewModel CreateCallToActionViewModel(IList<BaseDetailsCallToActionItemViewModel> callToActions)
        {
            // Initialize is called on the new instance before it is returned, so callers always
            // receive a view model that is already set up with the given items.
            var callToActionViewModel = new DetailsCallToActionViewModel();
            callToActionViewModel.Initialize(callToActions);
            return callToActionViewModel;
        }

        /// <summary>
        /// Create details information section view model.
        /// </summary>
        /// <param name="sectionType">Type of the section</param>
        /// <param name="headerViewModel">The link header view model of the section</param>
        /// <param name="informationItems">List of the information items of the section</param>
        /// <param name="sectionClickedCommand">AsyncCommand, which is executed when the details information section clicked</param>
        /// <returns>Instance of the view model</returns>
        protected DetailsInformationSectionViewModel CreateInformationSectionViewModel(
            DetailsInformationSectionType sectionType,
            DetailsInformationSectionHeaderViewModel headerViewModel,
            IList<DetailsInformationItemViewModel> informationItems,
            IAsyncCommand sectionClickedCommand = null)

        {
            // The section keeps the list it was given rather than a copy, so any later change the
            // caller makes to that list shows up in the section. The clicked command is optional,
            // and a section built without one has a null command.
            return new DetailsInformationSectionViewModel
            {
                Header = headerViewModel,
                InformationItems = informationItems,
                SectionType = sectionType,
                SectionClickedCommand = sectionClickedCommand
            };
        }

        /// <summary>
        /// Create details link header view model.
        /// </summary>
        /// <param name="title">Title to add to the view model</param>
        /// <returns>Instance of the view model</returns>
        protected DetailsInformationSectionHeaderViewModel CreateInformationSectionHeaderViewModel(string title)
        {
            return new DetailsInformationSectionHeaderViewModel
            {
                Title = title
            };
        }

        /// <summary>
        /// Create details information item view model.
        /// </summary>
        /// <param name="title">Title to add to the view model</param>
        /// <param name="value">Value to add to the view model</param>
        /// <param name="accessibilityIdentifiers">Accessibility ids for title and value</param>
        /// <param name="itemType">Type of the item</param>
        /// <returns>Instance of the view model</returns>
        protected DetailsInformationItemViewModel CreateInformationItemViewModel(string title, string value,
            DetailsInformationItemAccessibilityIdentifiers accessibilityIdentifiers = null,
            DetailsInformationItemType itemType = DetailsInformationItemType.TitleAndValue)
        {
            return new DetailsInformationItemViewModel
            {
                Title = title,
                Value = value,
                ItemType = itemType,
                AccessibilityIdentifiers = accessibilityIdentifiers
            };
        }

        /// <summary>
        /// Each identifier is the prefix and the field identifier joined by one space, for example
        /// prefix "Policy" and title "Number" give "Policy Number". A null part becomes an empty
        /// string, which leaves a leading or trailing space.
        /// </summary>
        protected DetailsInformationItemAccessibilityIdentifiers CreateInformationItemAccessibilityIdentifiers(
            string prefixIdentifier, string titleIdentifier, string valueIdentifier)
        {
            return new DetailsInformationItemAccessibilityIdentifiers
            {
                TitleIdentifier = $"{prefixIdentifier} {titleIdentifier}",
                ValueIdentifier = $"{prefixIdentifier} {valueIdentifier}",
            };
        }

        /// <summary>
        /// Create details information view model with only policy number.
        /// </summary>
        /// <param name="policyNumber">Policy number to add to the view model</param>
        /// <returns>Instance of the view model</returns>
        protected DetailsInformationViewModel GetInsufficientInformation(ProductDisplayDataItem policyNumber)
        {
            // This fallback view always contains exactly one Policy section holding a single
            // policy number row. It is used when the product data does not allow a full details
            // view.
            var linkHeaderViewModel = new DetailsInformationSectionHeaderViewModel
            {
                Title = DetailsStrings.PolicyDetails
            };
            // Only TitleOne and ValueOne are used here. Any second title or value on the item is
            // dropped, and a null policyNumber throws at this point.
            var policyNumberViewModel = CreateInformationItemViewModel(
                policyNumber.TitleOne,
                policyNumber.ValueOne);

            // No click command is passed, so this section has a null SectionClickedCommand.
            var policySection =
                CreateInformationSectionViewModel(DetailsInformationSectionType.Policy,
                    linkHeaderViewModel,
                    new List<DetailsInformationItemViewModel>
                    {
                        policyNumberViewModel
                    });

            return new DetailsInformationViewModel
            {
                Sections = new List<DetailsInformationSectionViewModel>
                {
                    policySection
                }
            };
        }

        /// <summary>
        /// Add title to the progress view model if there is any.
        /// </summary>
        /// <param name="statusViewModel">The status view model that the new title should be added to</param>
        /// <param name="title">New title to add</param>
        protected void AddProgressTitle(DetailsStatusViewModel statusViewModel, string title)
        {
            // Setting the title is skipped without error when either the status or its progress
            // view model is null, so callers do not need to check first.
            if (statusViewModel?.ProgressViewModel != null)
            {
                statusViewModel.ProgressViewModel.Title = title;
            }
        }
    }
}
