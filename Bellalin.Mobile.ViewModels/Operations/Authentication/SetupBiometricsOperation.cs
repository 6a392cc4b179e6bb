/*
 * Builds the element sections for a biometrics setup screen and routes its two buttons to
 * callbacks on an operation model. CreateElementSections stores the model in a field and returns
 * two sections. The first section holds header and body text from the resources. The second holds
 * a Primary enable button and an Error-styled decline button. Each button command invokes the
 * matching Func from the stored field, so the model from the latest CreateElementSections call is
 * the one used when a button is tapped.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class SetupBiometricsOperation : BaseViewModelOperation, IElementSectionViewModelOperation<SetupBiometricsOperationModel>
    {
        /// <summary>
        /// Section keys 0 and 1 tell the text section apart from the button section.
        /// </summary>
        private const int MainSectionKey = 0;
        private const int SecondSectionKey = 1;

        /// <summary>
        /// Replaced on every CreateElementSections call. The commands read it only when they
        /// execute, so a null model or null callback surfaces when a button is pressed, not while
        /// the sections are built.
        /// </summary>
        private SetupBiometricsOperationModel _operationModel;
        private readonly IBiometricsResources _biometricsResources;

        public SetupBiometricsOperation(IBiometricsResources biometricsResources)
        {
            _biometricsResources = biometricsResources;
        }

        public IList<ElementSectionViewModel> CreateElementSections(SetupBiometricsOperationModel operationModel)
        {
            _operationModel = operationModel;
            // Used only by the header text; each other element builds its own margins.
            var margin = new ElementMargins(ElementMargin.XLarge, ElementMargin.XXLarge, ElementMargin.XLarge, ElementMargin.Large);

            return new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    SectionKey = MainSectionKey,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            Elements = new List<ElementViewModel>
                            {
                                new ElementTextViewModel(
                                    text: _biometricsResources.HeaderText,
                                    style: ElementTextStyle.Header,
                                    elementMargins: margin
                                ),
                                new ElementTextViewModel(
                                    text: _biometricsResources.InformationText,
                                    style: ElementTextStyle.Body,
                                    elementMargins: new ElementMargins(ElementMargin.XLarge, ElementMargin.Large, ElementMargin.XLarge, ElementMargin.XXLarge)
                                ),
                            }
                        }
                    }
                },
                new ElementSectionViewModel
                {
                    SectionKey = SecondSectionKey,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            // Both buttons use Body text and ElementMargin.None in the second
                            // margin slot. They differ only in their last slot, Large for enable
                            // and XLarge for decline.
                            Elements = new List<ElementViewModel>
                            {
                                new ElementActionViewModel(
                                    new NonMvvmCrossAsyncCommand<string>(AcceptBiometricsAction),
                                    CallToActionStyleType.Primary,
                                    _biometricsResources.EnableButtonText,
                                    textStyle: ElementTextStyle.Body,
                                    elementMargins: new ElementMargins(ElementMargin.XLarge, ElementMargin.None, ElementMargin.XLarge, ElementMargin.Large)
                                ),
                                new ElementActionViewModel(
                                    new NonMvvmCrossAsyncCommand<string>(DeclineBiometricsAction),
                                    CallToActionStyleType.Error,
                                    _biometricsResources.DisableButtonText,
                                    textStyle: ElementTextStyle.Body,
                                    elementMargins: new ElementMargins(ElementMargin.XLarge, ElementMargin.None, ElementMargin.XLarge, ElementMargin.XLarge)
                                )
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Ignores the string command parameter and awaits the Task returned by the model's
        /// AcceptBiometrics callback.
        /// </summary>
        private async Task AcceptBiometricsAction(string context)
        {
            await _operationModel.AcceptBiometrics.Invoke();
        }

        /// <summary>
        /// Same as the accept action, but runs the model's DeclineBiometrics callback.
        /// </summary>
        private async Task DeclineBiometricsAction(string context)
        {
            await _operationModel.DeclineBiometrics.Invoke();
        }
    }
}
