/*
 * Builds the consent screen as two element sections: a main section with a title, consent messages
 * and a privacy-notice link, and a button section with continue and policy-questions actions.
 * CreateElementSections stores the given model before building, and the two buttons wrap private
 * methods that read that stored model only when tapped. The link, by contrast, receives the
 * model's PrivacyNoticeAction directly at build time. A later call to CreateElementSections
 * replaces the stored model, so buttons built earlier then run the newer model's commands.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;
using MvvmCross;
using Bellalin.Mobile.ViewModels.Attributes;
using static Bellalin.Mobile.Presentation.Elements.ElementMargin;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    [ExcludeFromIntegrationCoverage]
    public class DpaConsentOperation : BaseViewModelOperation, IElementSectionViewModelOperation<DpaUnlockOperationModel>
    {
        /// <summary>
        /// Keys tell the two returned sections apart: 0 for the text and link content, 1 for the
        /// buttons.
        /// </summary>
        private const int MainSectionKey = 0;
        private const int ButtonSectionKey = 1;

        /// <summary>
        /// Set on each CreateElementSections call and read by the button handlers at tap time
        /// rather than captured per build.
        /// </summary>
        private DpaUnlockOperationModel _operationModel;
        private readonly IDpaUnlockResources _dpaUnlockResources;

        public DpaConsentOperation(IDpaUnlockResources dpaUnlockResources)
        {
            _dpaUnlockResources = dpaUnlockResources;
        }

        public IList<ElementSectionViewModel> CreateElementSections(DpaUnlockOperationModel operationModel)
        {
            // Stored first so the button commands created below have a model to read once they are
            // executed.
            _operationModel = operationModel;

            return new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    SectionKey = MainSectionKey,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            // Text blocks use Size2 side margins, and the title uses TextM while
                            // the rest use TextS. The link element pairs ConsentMoreInfoLink with
                            // the model's PrivacyNoticeAction, taken at build time.
                            Elements = new List<ElementViewModel>
                            {
                                new ElementTextViewModel(_dpaUnlockResources.ConsentTitle,
                                    elementMargins: new ElementMargins(left:Size2, top: Size3, right: Size2, bottom: Size1),
                                    style: ElementTextStyle.TextM),
                                new ElementTextViewModel(_dpaUnlockResources.ByContinuingYouConsentMessage,
                                    elementMargins: new ElementMargins(left:Size2, top: Size1, right: Size2, bottom: Size2),
                                    style: ElementTextStyle.TextS),
                                new ElementLinksViewModel(linksWithCommands: new List<KeyValuePair<string, IAsyncCommand>>
                                    {
                                        new KeyValuePair<string, IAsyncCommand>(_dpaUnlockResources.ConsentMoreInfoLink, operationModel.PrivacyNoticeAction)
                                    },
                                    text: _dpaUnlockResources.ConsentMoreInfoMessage,
                                    elementMargins: new ElementMargins(left: Size2, top: Size1),
                                    style: ElementTextStyle.TextS),
                                new ElementTextViewModel(_dpaUnlockResources.IfYouDoNotConsentMessage,
                                    elementMargins: new ElementMargins(left:Size2, top: Size2, right: Size2, bottom: Size1),
                                    style: ElementTextStyle.TextS)
                            }
                        }
                    }
                },
                new ElementSectionViewModel
                {
                    SectionKey = ButtonSectionKey,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                             // Continue is the Primary button and the policy-questions action is
                             // Tertiary. Each wraps a private method in
                             // NonMvvmCrossAsyncCommand<string> so the model's command is looked
                             // up when the button is tapped.
                             Elements = new List<ElementViewModel>
                             {
                                new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(ConsentContinueAction),
                                    CallToActionStyleType.Primary,
                                    _dpaUnlockResources.Continue,
                                    textStyle:ElementTextStyle.TextS,
                                    elementMargins: new ElementMargins(left:Size2, top: Size1, right: Size2)),
                                new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(UnlockWithPolicyQuestionsAction),
                                    CallToActionStyleType.Tertiary,
                                    _dpaUnlockResources.UnlockWithPolicyQuestionsShortTitle,
                                    textStyle:ElementTextStyle.TextS,
                                    elementMargins: new ElementMargins(left:Size2, top: Size1, right: Size2, bottom: Size1)),
                             }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Ignores the string the button passes in and always calls ContinueAction with
        /// string.Empty.
        /// </summary>
        private async Task ConsentContinueAction(string _)
        {
            await _operationModel.ContinueAction.ExecuteAsync(string.Empty);
        }

        /// <summary>
        /// Forwards to the stored model's parameterless UnlockPolicyQuestionsAction and awaits it.
        /// </summary>
        private async Task UnlockWithPolicyQuestionsAction(string _)
        {
            await _operationModel.UnlockPolicyQuestionsAction.ExecuteAsync();
        }
    }
}
