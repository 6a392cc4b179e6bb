/*
 * Builds the two element sections of a pension screen that offers further options. The first
 * section holds a header, a description and four confirmable text rows. The second holds a single
 * action button. CreateElementSections takes the product from the model for section one and hands
 * the command to section two, so both sections draw their strings from the injected resources. The
 * only product data read is the provider name, which picks the wording of the third row.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Attributes;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    [ExcludeFromIntegrationCoverage]
    public class MoreFromYourPensionOperation : BaseViewModelOperation,
                                                IElementSectionViewModelOperation<MoreFromYourPensionOperationModel>
    {
        /// <summary>
        /// Matched by exact, case-sensitive string equality against the product's provider. Any
        /// other value, including null, takes the fallback text.
        /// </summary>
        private const string DiligentaPensionProvider = "Diligenta";

        private readonly IMoreFromYourPensionResources _resources;

        /// <summary>
        /// The resources are stored without a null check, so a null argument only fails later, when
        /// a section is built and a resource property is read.
        /// </summary>
        public MoreFromYourPensionOperation(
            IMoreFromYourPensionResources resources)
        {
            _resources = resources;
        }

        /// <summary>
        /// Returns a new list on every call, with the section keyed 0 first and the section keyed 1
        /// second. A null model or product throws NullReferenceException, because section one reads
        /// the provider name. A null command is passed on unchecked.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(MoreFromYourPensionOperationModel operationModel) =>
            new List<ElementSectionViewModel>
            {
                CreateSectionOne(operationModel.PensionProduct),
                CreateSectionTwo(operationModel.MoreFromYourPensionAction)
            };

        private ElementSectionViewModel CreateSectionOne(PensionProduct pensionProduct)
        {
            // One margins instance is shared by all four confirmable rows, so a change here moves
            // them all together.
            var confirmableTextStyle = new ElementMargins(ElementMargin.Large, ElementMargin.Regular, ElementMargin.Large, ElementMargin.Regular);
            // For example, a provider equal to the constant yields the transfer value wording. Any
            // other provider yields the investment strategy wording, and the row stays in third
            // position either way.
            var viewYourTransferValueText = pensionProduct.PensionProvider == DiligentaPensionProvider
                                      ? _resources.ViewYourTransferValueText
                                      : _resources.InvestmentStrategyText;

            return new ElementSectionViewModel
            {
                SectionKey = 0,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        // The list order is the display order: an H4 header, the body description,
                        // then the four rows.
                        Elements = new List<ElementViewModel>
                        {
                            new ElementTextViewModel(
                                _resources.HeaderText,
                                ElementTextStyle.H4,
                                new ElementMargins(ElementMargin.Large, ElementMargin.XSmall, ElementMargin.Large, ElementMargin.None)),
                            new ElementTextViewModel(
                                _resources.DescriptionText,
                                ElementTextStyle.Body,
                                new ElementMargins(ElementMargin.Large, ElementMargin.Regular, ElementMargin.Large, ElementMargin.None)),
                            new ElementConfirmableTextViewModel(
                                _resources.TransactionHistoryText,
                                style: ElementTextStyle.Body,
                                elementMargins: confirmableTextStyle),
                            new ElementConfirmableTextViewModel(
                                _resources.RetirementOptionsText,
                                style: ElementTextStyle.Body,
                                elementMargins: confirmableTextStyle),
                            new ElementConfirmableTextViewModel(
                                viewYourTransferValueText,
                                style: ElementTextStyle.Body,
                                elementMargins: confirmableTextStyle),
                            new ElementConfirmableTextViewModel(
                                _resources.ToolsCalculatorsText,
                                style: ElementTextStyle.Body,
                                elementMargins: confirmableTextStyle)
                        }
                    }
                }
            };
        }

        /// <summary>
        /// The command is attached to the button as given. The caller decides what it runs and the
        /// string it receives.
        /// </summary>
        private ElementSectionViewModel CreateSectionTwo(IAsyncCommand<string> command)
        {
            return new ElementSectionViewModel
            {
                SectionKey = 1,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        // The single button uses the standard white style and has an
                        // extra-extra-large margin in its last position, spacing it from what
                        // follows.
                        Elements = new List<ElementViewModel>
                        {
                            new ElementActionViewModel(
                                command,
                                CallToActionStyleType.StandardWhite,
                                _resources.ButtonText,
                                elementMargins: new ElementMargins(ElementMargin.Large, ElementMargin.None, ElementMargin.Large, ElementMargin.XXLarge))
                        }
                    }
                }
            };
        }
    }

    /// <summary>
    /// Carries the two inputs for building the sections. Both properties are settable and
    /// unvalidated, so callers must set them before calling CreateElementSections.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class MoreFromYourPensionOperationModel
    {
        public PensionProduct PensionProduct { get; set; }

        public IAsyncCommand<string> MoreFromYourPensionAction { get; set; }
    }
}
