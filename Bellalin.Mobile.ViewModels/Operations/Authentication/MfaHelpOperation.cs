/*
 * Builds a single-section help screen from the context's list of header and body pairs. Each pair
 * becomes a subheader followed by a body element that can carry a phone-number link. The link is
 * attached only when the context's phone text is not blank. All elements go into one collection
 * tagged with a fixed context string.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class MfaHelpOperation : BaseViewModelOperation, IElementSectionViewModelOperation<MfaHelpOperationModel>
    {
        const string SectionZeroCollectionContext = "SectionZeroCollectionContext";

        MfaHelpOperationModel _operationModel;

        public IList<ElementSectionViewModel> CreateElementSections(MfaHelpOperationModel context)
        {
            _operationModel = context;
            var elements = new List<ElementViewModel>();

            // Each pair adds two elements in order. For example, three pairs give six elements
            // (header, body, header, body, header, body), and an empty list gives an empty
            // collection.
            foreach (var (header, body) in _operationModel.BodyText)
            {
                elements.Add(CreateSubHeader(header));
                elements.Add(CreateBody(body));
            }

            var section = new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    SectionKey = 0,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            // Fixed tag set on the section 0 collection.
                            Context = SectionZeroCollectionContext,
                            Elements = elements
                        }
                    }
                }
            };

            return section;
        }

        ElementTextViewModel CreateSubHeader(string text) => new ElementTextViewModel(text, ElementTextStyle.Heading5, new ElementMargins(ElementMargin.Medium, ElementMargin.Large, ElementMargin.Medium, ElementMargin.None), Alignment.Left, null);

        /// <summary>
        /// Every body gets its own freshly built command list, so each body carries the same phone
        /// link.
        /// </summary>
        ElementLinksViewModel CreateBody(string text) => new ElementLinksViewModel(CreatePhoneNumberCommands(), text, elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.Small, ElementMargin.Medium, ElementMargin.None));

        List<System.Collections.Generic.KeyValuePair<string, Application.Support.Async.Command.IAsyncCommand>> CreatePhoneNumberCommands()
        {
            var phoneNumberCommands = new List<System.Collections.Generic.KeyValuePair<string, Application.Support.Async.Command.IAsyncCommand>>();

            // Blank or whitespace phone text yields an empty list, so the body shows with no link.
            // Otherwise the phone text is paired with its command, which runs when that text is
            // tapped.
            if (_operationModel.PhoneNumberData.text.IsNotNullOrWhitespace())
            {
                phoneNumberCommands.Add(new System.Collections.Generic.KeyValuePair<string, Application.Support.Async.Command.IAsyncCommand>(_operationModel.PhoneNumberData.text, _operationModel.PhoneNumberData.command));
            }

            return phoneNumberCommands;
        }
    }
}
