/*
 * Builds the screen that shows a pension's retirement age, with a button for changing it.
 * InitializePensionValues reads the customer synchronously from the repository and keeps the
 * product's secure policy number, plus the retirement age when the product is a pension product.
 * CreateElementSections then stores the caller's model and builds a text section holding that age
 * and a button section. The button passes the stored secure policy number to the model's
 * ChangeRetirementAgeAction. This means InitializePensionValues has to run before
 * CreateElementSections, or the header shows the default age of 0 and the button passes null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;  
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class YourRetirementAgeOperation : BaseViewModelOperation, IYourRetirementAgeOperation
    {
        /// <summary>
        /// Set by CreateElementSections and read only when the button is pressed.
        /// </summary>
        YourRetirementAgeOperationModel _operationModel;
        readonly IYourRetirementAgeResources _resources;
        readonly IBasicRepository<Customer> _customerRepository;
        
        /// <summary>
        /// Both keep their defaults (0 and null) until InitializePensionValues runs.
        /// </summary>
        int _retirementAge;
        string _securePolicyNumber;

        public YourRetirementAgeOperation(IYourRetirementAgeResources resources, IBasicRepository<Customer> customerRepository)
        {
            _resources = resources;
            _customerRepository = customerRepository;
        }

        /// <summary>
        /// The age is turned into text here, so changing it later has no effect on sections that
        /// were already built.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(YourRetirementAgeOperationModel operationModel)
        {
            _operationModel = operationModel;

            return new List<ElementSectionViewModel>()
            {
                CreateSectionOne(_retirementAge.ToString()),
                CreateSectionTwo()
            };
        }

        public void InitializePensionValues(string policyNumber)
        {
            // Blocks the calling thread until the repository's task completes.
            var customer = _customerRepository.Get<Customer>().GetAwaiter().GetResult();
            // The secure number is taken before the type check, so it is kept for every product
            // type.
            _securePolicyNumber = customer.GetProduct(policyNumber).SecurePolicyNumber;
            var product = customer.GetProduct(policyNumber);
            // Only a pension product updates the age; for any other product the earlier value
            // stays, which is 0 on first use.
            if (product is Models.Products.PensionProduct productModel)
            {
                _retirementAge = productModel.RetirementAge;
            }
        }

        /// <summary>
        /// Section key 0. The age string fills the HeaderText format, so an age of 65 is passed as
        /// "65".
        /// </summary>
        ElementSectionViewModel CreateSectionOne(string retirementAge)
        {
            // Used by the second and third paragraphs; the first paragraph differs only in its
            // second value, which is Tiny to match the header's last value.
            var paragraphMargins = new ElementMargins(ElementMargin.Large,
                ElementMargin.ExtraSmall,
                ElementMargin.Large,
                ElementMargin.ExtraSmall);
            
            return new ElementSectionViewModel()
            {
                SectionKey = 0,
                ElementCollections = new List<ElementCollectionViewModel>()
                {
                    new ElementCollectionViewModel()
                    {
                        Elements = new List<ElementViewModel>()
                        {
                            new ElementTextViewModel(text: string.Format(_resources.HeaderText, retirementAge),
                                style: ElementTextStyle.Primary16Black1Left,
                                elementMargins: new ElementMargins(ElementMargin.Large,
                                    ElementMargin.Small,
                                    ElementMargin.Large,
                                    ElementMargin.Tiny)),
                   
                            new ElementTextViewModel(text: _resources.ParagraphText1,
                                style: ElementTextStyle.Primary16Grey4Left,
                                elementMargins: new ElementMargins(ElementMargin.Large,
                                    ElementMargin.Tiny,
                                    ElementMargin.Large,
                                    ElementMargin.ExtraSmall)),
                        
                            new ElementTextViewModel(text: _resources.ParagraphText2,
                                style: ElementTextStyle.Primary16Grey4Left,
                                elementMargins:paragraphMargins),
                        
                            new ElementTextViewModel(text: _resources.ParagraphText3,
                                style: ElementTextStyle.Primary16Grey4Left,
                                elementMargins: paragraphMargins),
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Section key 1, holding a single Primary-style button.
        /// </summary>
        ElementSectionViewModel CreateSectionTwo() => new ElementSectionViewModel()
        {
            SectionKey = 1,
            ElementCollections = new List<ElementCollectionViewModel>()
            {
                new ElementCollectionViewModel()
                {
                    Elements = new List<ElementViewModel>()
                    {
                        new ElementActionViewModel(
                            command: new NonMvvmCrossAsyncCommand<string>(ChangeRetirementAgeCommand),
                            styleType: CallToActionStyleType.Primary,
                            text: _resources.ButtonText,
                            textStyle: ElementTextStyle.Primary16Black1Left,
                            elementMargins: new ElementMargins(ElementMargin.Large,
                                ElementMargin.None,
                                ElementMargin.Large,
                                ElementMargin.Medium))
                    }
                }
            }
        };

        /// <summary>
        /// Ignores the command argument and passes the secure policy number saved by
        /// InitializePensionValues.
        /// </summary>
        async Task ChangeRetirementAgeCommand(string arg)
        {
            await _operationModel.ChangeRetirementAgeAction.Invoke(_securePolicyNumber);
        }
    }

    /// <summary>
    /// Callbacks the caller provides; this operation invokes only ChangeRetirementAgeAction.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class YourRetirementAgeOperationModel
    {
        public Func<string, Task> ChangeRetirementAgeAction { get; set; }
        public Func<Task> RetirementInformationTappedAction { get; set; }
        public Func<string, Task> RetirementForecasterAction { get; set; }
        public Func<Task> RetirementPlannerAction { get; set; }
        public Func<string, Task> CallUsAction { get; set; }
        public Func<Task> NonProtectedRightsTappedAction { get; set; }
        public Func<Task> FormerProtectedRightsTappedAction { get; set; }
    } 
}
