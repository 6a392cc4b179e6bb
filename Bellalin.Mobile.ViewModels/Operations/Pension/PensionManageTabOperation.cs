/*
 * Builds the large action buttons for the pension manage tab and keeps the beneficiaries button's
 * count text up to date. CreateElementSections stores the caller's model, initialises the
 * visibility behaviour with the pension product, then adds one button for each visible feature, in
 * a fixed order, to a single section. Each button's command wraps a callback from the model and
 * uses the button title as its analytics name. UpdateBeneficiariesAdditionalInfo can run before or
 * after a build: the count is kept for the next build and, if the beneficiaries button already
 * exists, its text is changed and passed to the model's element updater.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class PensionManageTabOperation : BaseViewModelOperation, IPensionManageTabOperation
    {
        /// <summary>
        /// Tags the single element collection. UpdateBeneficiariesAdditionalInfo finds the
        /// collection by this value and section key 0, so the two must stay in step.
        /// </summary>
        private const string CollectionContext = "ManageCollectionContext";
        /// <summary>
        /// Only the beneficiaries button gets this as its DataContext.
        /// </summary>
        private const string BeneficiariesContext = "BeneficiariesContext";

        private readonly IPensionVisibilityBehavior _pensionVisibilityBehavior;
        private readonly ServerConfiguration _serverConfig;
        private readonly IPensionTabResources _resources;

        /// <summary>
        /// Kept so that later count updates can change the button that was already built; it stays
        /// null until a build in which beneficiaries navigation is visible.
        /// </summary>
        private ElementLargeActionViewModel _beneficiariesLargeActionViewModel;
        /// <summary>
        /// The model from the latest CreateElementSections call, which
        /// UpdateBeneficiariesAdditionalInfo and ExecuteBookGuidanceAction also read.
        /// </summary>
        private PensionManageTabOperationModel _context;

        /// <summary>
        /// The last count received. It is null until UpdateBeneficiariesAdditionalInfo runs, and
        /// null gives the set-beneficiaries text.
        /// </summary>
        private int? _numberOfBeneficiaries;

        public PensionManageTabOperation(IPensionVisibilityBehavior pensionVisibilityBehavior, ServerConfiguration serverConfig, IPensionTabResources resources)
        {
            _pensionVisibilityBehavior = pensionVisibilityBehavior;
            _serverConfig = serverConfig;
            _resources = resources;
        }

        /// <summary>
        /// Create element sections.
        /// </summary>
        /// <returns>
        /// A list of all the sections of elements to display.
        /// </returns>
        public IList<ElementSectionViewModel> CreateElementSections(PensionManageTabOperationModel context)
        {
            _context = context;

            var elements = new List<ElementViewModel>();

            // Init gets the product before any of the visibility flags below is read.
            _pensionVisibilityBehavior.Init(_context.PensionProduct);

            // All buttons built here share this one margins instance.
            var margins = new ElementMargins(ElementMargin.LargeMargin, ElementMargin.SmallMedMargin, ElementMargin.LargeMargin, ElementMargin.SmallMedMargin);


            // Buttons are appended in the order of these checks, and that sets their order in the
            // collection.
            if (_pensionVisibilityBehavior.ChangeRetirementDateVisible)
            {
                // A retirement age of 0 counts as unset and shows the prompt to set an age; any
                // other value fills the format, so 65 is placed into the retirement-age format
                // string.
                string additionalInfo = context.PensionProduct.RetirementAge != 0
                    ? string.Format(_resources.PensionValueButtonRetirementAgeAdditionalInfoFormat, context.PensionProduct.RetirementAge)
                    : _resources.PensionValueButtonSetRetirementAgeAdditionalInfo;

                elements.Add(new ElementLargeActionViewModel(
                    title: _resources.PensionValueButtonRetirementAge,
                    detail: _resources.PensionValueButtonRetirementAgeDetail,
                    imageData: null, command: CreateAutoResettingCommand(context.RetirementAgeAction, _resources.PensionValueButtonRetirementAge, _context.AdditionalAnalyticsContext),
                    elementMargins: margins,
                    additionalInfo: additionalInfo)
                );
            }

            // One payments button covers both kinds. When regular payments are visible, the
            // regular details text is used even if single payments are visible too.
            if (_pensionVisibilityBehavior.SinglePaymentVisible || _pensionVisibilityBehavior.RegularPaymentsVisible)
            {
                string makePaymentsDetails = _pensionVisibilityBehavior.RegularPaymentsVisible
                    ? _resources.PensionButtonMakeRegularPaymentsDetails
                    : _resources.PensionButtonMakePaymentsDetails;

                elements.Add(new ElementLargeActionViewModel(
                    title: _resources.PensionButtonMakePayments,
                    detail: makePaymentsDetails,
                    imageData: null, command: CreateAutoResettingCommand(context.MakePaymentsAction, _resources.PensionButtonMakePayments, _context.AdditionalAnalyticsContext),
                   elementMargins: margins)
                );
            }

            if (_pensionVisibilityBehavior.TransferPensionFundVisible)
            {
                elements.Add(new ElementLargeActionViewModel(
                    title: _resources.PensionValueButtonTransferPensionFund,
                    detail: _resources.PensionValueButtonTransferPensionFundDetails,
                    imageData: null, command: CreateAutoResettingCommand(context.TransferPensionFundAction, _resources.PensionValueButtonTransferPensionFund, _context.AdditionalAnalyticsContext),
                    elementMargins: margins)
                );
            }

            // The button is built with the stored count, so a count that arrived before this build
            // is already shown.
            if (_pensionVisibilityBehavior.BeneficiariesNavigationVisible)
            {
                _beneficiariesLargeActionViewModel = new ElementLargeActionViewModel(
                    title: _resources.YourBeneficiariesManageButtonText,
                    detail: _resources.YourBeneficiariesManageButtonTextDetail,
                    imageData: null, command: CreateAutoResettingCommand(context.YourBeneficiariesAction, _resources.YourBeneficiariesManageButtonText,_context.AdditionalAnalyticsContext),
                    elementMargins: margins,
                    additionalInfo: GetBeneficiariesAdditionalInfoText(_numberOfBeneficiaries))
                {
                    DataContext = BeneficiariesContext
                };

                elements.Add(_beneficiariesLargeActionViewModel);
            }

            if (_pensionVisibilityBehavior.FutureOfYourPensionVisible)
            {
                elements.Add(new ElementLargeActionViewModel(
                    title: _resources.PensionValueButtonFuture,
                    detail: _resources.PensionValueButtonFutureDetail,
                    imageData: null, command: CreateAutoResettingCommand(_context.FutureOfYourPensionAction, _resources.PensionValueButtonFuture, _context.AdditionalAnalyticsContext),
                    elementMargins: margins)
                );
            }

            if (_pensionVisibilityBehavior.MoreFromYourPensionVisible)
            {
                elements.Add(new ElementLargeActionViewModel(
                    title: _resources.MoreFromYourPensionButton,
                    detail: _resources.MoreFromYourPensionButtonDetail,
                    imageData: null, command: CreateAutoResettingCommand(_context.MoreFromYourPensionAction, _resources.MoreFromYourPensionButton, _context.AdditionalAnalyticsContext),
                    elementMargins: margins)
                );
            }

            if (_pensionVisibilityBehavior.BookGuidanceCallVisible)
            {
                // The image location is the server content base URL followed directly by the
                // resource path, with nothing added between them, so one of the two must supply
                // any separator.
                var image = new ImageData(ImageSource.File, _serverConfig.ContentBaseUrl + _resources.PensionGuidanceCallButtonImage);

                // This button uses the string-argument command type. Its delegate ignores the
                // argument and calls the model's BookGuidanceAction.
                elements.Add(new ElementLargeActionWithImageViewModel(
                    title: _resources.BookGuidanceCallButton,
                    detail: _resources.BookGuidanceCallButtonDetail,
                    imageData: image,
                    resettingAsyncCommand: new NonMvvmCrossAutoResettingAsyncCommand<string>(ExecuteBookGuidanceAction, analyticsName: _resources.BookGuidanceCallButton, analyticsContext: _context.AdditionalAnalyticsContext),
                    elementMargins: margins));
            }

            // The result is always one section with key 0 and one collection, even when no button
            // is visible, in which case the collection is empty.
            return new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    SectionKey = 0,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            Elements = elements,
                            Context = CollectionContext
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Stores the count for later builds. If an earlier build created the beneficiaries button,
        /// it rewrites the button's text and, when an element updater is set, asks it to refresh
        /// the button in section 0 of the collection tagged CollectionContext.
        /// </summary>
        public void UpdateBeneficiariesAdditionalInfo(int? count)
        {
            _numberOfBeneficiaries = count;

            // _context is set whenever this is true, because the button is only created inside
            // CreateElementSections after _context is assigned.
            if (_beneficiariesLargeActionViewModel != null)
            {
                _beneficiariesLargeActionViewModel.AdditionalInfo = GetBeneficiariesAdditionalInfoText(count);
                _context.ElementUpdater?.UpdateElement(0, CollectionContext, _beneficiariesLargeActionViewModel);
            }
        }

        private IAsyncCommand CreateAutoResettingCommand(Func<Task> contextRetirementAgeAction, string analyticsName, IDictionary<string, object> analyticsContext)
        {
            // A null callback becomes a no-op that returns a completed task, so the command always
            // gets a delegate.
            Func<Task> action = contextRetirementAgeAction ?? (() => Task.CompletedTask);
            return new NonMvvmCrossAutoResettingAsyncCommand(action,
                analyticsName: analyticsName,
                analyticsContext: analyticsContext);
        }

        private Task ExecuteBookGuidanceAction(string arg)
        {
            return _context.BookGuidanceAction.Invoke();
        }

        private string GetBeneficiariesAdditionalInfoText(int? beneficiaries)
        {
            // Null and 0 both give the set-beneficiaries prompt and 1 gives the singular text; any
            // other value fills the plural format, so 3 is placed into that format string.
            return (!beneficiaries.HasValue || beneficiaries == 0)
            ? _resources.YourSetBeneficiariesManageButtonTextAdditionalInfo
            : (beneficiaries.HasValue && beneficiaries == 1) ? _resources.YourBeneficiaryManageButtonTextAdditionalInfo : string.Format(_resources.YourBeneficiariesManageButtonTextAdditionalInfoFormat, beneficiaries);
        }
    }
}
