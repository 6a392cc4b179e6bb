/*
 * Builds the unlock-options screen as three element sections keyed 0, 1 and 2: a heading and
 * description, then three confirmable benefit lines with an unlock button, then a centred link to
 * unlock with policy questions. CreateElementSections stores the model so the link's wrapper can
 * read UnlockPolicyQuestionsAction later, when it is tapped. The unlock button, by contrast, binds
 * the model's ContinueAction directly at build time. Rebuilding with another model redirects links
 * created earlier, but not buttons created earlier.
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
    public class DpaUnlockOptionsOperation : BaseViewModelOperation, IElementSectionViewModelOperation<DpaUnlockOperationModel>
    {
        /// <summary>
        /// Written by CreateElementSections and read only by UnlockPolicyQuestionsAction at tap
        /// time.
        /// </summary>
        private DpaUnlockOperationModel _operationModel;
        private readonly IDpaUnlockResources _resources;

        public DpaUnlockOptionsOperation(IDpaUnlockResources resources)
        {
            _resources = resources;
        }

        public IList<ElementSectionViewModel> CreateElementSections(DpaUnlockOperationModel operationModel)
        {
            // Must be set before the link can run, which holds because the link is created in this
            // same call.
            _operationModel = operationModel;

            return new List<ElementSectionViewModel>()
            {
                new ElementSectionViewModel
                {
                    // Section keys are literals here, 0 to 2, numbered in list order.
                    SectionKey = 0,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            // Heading uses TextM with a Size3 top gap; the description follows
                            // with a Size1 top gap.
                            Elements = new List<ElementViewModel>
                            {
                                new ElementTextViewModel(_resources.UnlockYourPolicyText,
                                    elementMargins: new ElementMargins(left: Size2, top: Size3, right:Size2),
                                    style:ElementTextStyle.TextM),
                                new ElementTextViewModel(_resources.UnlockYourPolicyDescription,
                                    elementMargins: new ElementMargins(left:Size2, top: Size1, right: Size2),
                                    style:ElementTextStyle.TextS),
                            }
                        }
                    }
                },
                new ElementSectionViewModel
                {
                    SectionKey = 1,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            // The first two confirmable lines end with a Size1 bottom gap, and the
                            // third with Size3 to leave more room above the button. The button
                            // passes operationModel.ContinueAction itself, so whatever that
                            // command does on execute is what runs; no wrapper is involved.
                            Elements = new List<ElementViewModel>
                            {
                                new ElementConfirmableTextViewModel(
                                    _resources.FastEasySecureText,
                                    elementMargins: new ElementMargins(left: Size2, right: Size2, bottom: Size1),
                                    style : ElementTextStyle.TextS
                                ),
                                new ElementConfirmableTextViewModel(
                                    _resources.DrivingLicenseOrPassportText,
                                    elementMargins: new ElementMargins(left: Size2, right: Size2, bottom: Size1),
                                    style : ElementTextStyle.TextS
                                ),
                                new ElementConfirmableTextViewModel(
                                    _resources.NeedOnlyOnceText,
                                    elementMargins: new ElementMargins(left: Size2, right: Size2, bottom: Size3),
                                    style : ElementTextStyle.TextS
                                ),
                                new ElementActionViewModel(operationModel.ContinueAction,
                                    text:_resources.UnlockPolicyText,
                                    elementMargins: new ElementMargins(left:Size2, right: Size2, bottom: Size2),
                                    textStyle:ElementTextStyle.TextS)
                            }
                        }
                    }
                },
                new ElementSectionViewModel
                {
                    SectionKey = 2,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            // One link whose text key is PolicyQuestionsText, shown inside
                            // UnlockWithPolicyQuestions, centred with a Size3 top margin.
                            Elements = new List<ElementViewModel>
                            {
                                new ElementLinksViewModel(
                                    new List<KeyValuePair<string, IAsyncCommand>>
                                    {
                                        new KeyValuePair<string, IAsyncCommand>(_resources.PolicyQuestionsText, new NonMvvmCrossAsyncCommand(UnlockPolicyQuestionsAction))
                                    },
                                    text:_resources.UnlockWithPolicyQuestions,
                                    elementMargins:new ElementMargins(top: Size3),
                                    alignment:Alignment.Center)
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Starts the model's command without awaiting it and returns an already completed task, so
        /// the link's command finishes as soon as the call is made.
        /// </summary>
        private Task UnlockPolicyQuestionsAction()
        {
            // The null-conditional skips the call when the model carries no
            // UnlockPolicyQuestionsAction.
            _operationModel.UnlockPolicyQuestionsAction?.ExecuteAsync();
            return Task.CompletedTask;
        }
    }
}
