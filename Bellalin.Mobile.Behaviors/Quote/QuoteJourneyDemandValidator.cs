/*
 * Checks a raw input string against a demand's validation requirements, using validators the
 * factory creates for the demand type and requirement. Requirements are checked in order, and the
 * first failure is published as a failed-validation event and ends the check, so each call raises
 * at most one event. An AtLeastOne requirement first checks its nested restrictions and passes
 * that stage if one of them validates; it then goes through the same single-requirement check as
 * the others. A null validator from the factory counts as a pass.
 */
using System.Linq;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Models.Events.Quotes;
using Bellalin.Mobile.Models.Quotes.Demands;
using Bellalin.Mobile.Models.Quotes.Demands.Validation;
using Bellalin.Mobile.Behaviors.Quote.Validators;
using Bellalin.Mobile.Models.Quotes;
using System.Collections.Generic;

namespace Bellalin.Mobile.Behaviors.Quote
{
    public class QuoteJourneyDemandValidator : IQuoteJourneyDemandValidator
    {
        private readonly IDemandValidatorFactory _demandValidatorFactory;
        private readonly IEventBusPublisher _eventBusPublisher;

        public QuoteJourneyDemandValidator(IDemandValidatorFactory demandValidatorFactory,
            IEventBusPublisher eventBusPublisher)
        {
            _demandValidatorFactory = demandValidatorFactory;
            _eventBusPublisher = eventBusPublisher;
        }

        public bool ValidateDemandInput(QuoteJourneyProductDemand demand, string value)
        {
            // A demand with no requirements returns true and publishes nothing.
            var hasValidDemand = true;
            if (demand.ValidationRequirements.Any())
            {
                foreach (var validationRequirement in demand.ValidationRequirements)
                {
                    if (validationRequirement.Type == QuoteJourneyValidationRequirementType.AtLeastOne)
                    {
                        var atLeastOneValidationRequirement = (AtLeastOneValidationRequirement) validationRequirement;
                        if (!this.ValidateDemandForRequirement(demand.DemandType, atLeastOneValidationRequirement.Restrictions, value))
                        {
                            _eventBusPublisher.PublishEvent(new QuoteJourneyDemandFailedValidationEvent(demand.Id, value, validationRequirement.Type));
                            hasValidDemand = false;
                            break;
                        }
                    }

                    // AtLeastOne requirements also reach this check, after their restrictions have
                    // passed.
                    if (!this.ValidateDemandForRequirement(demand.DemandType, validationRequirement, value))
                    {
                        _eventBusPublisher.PublishEvent(new QuoteJourneyDemandFailedValidationEvent(demand.Id, value, validationRequirement.Type));
                        hasValidDemand = false;
                        break;
                    }
                }
            }

            return hasValidDemand;
        }

        /// <summary>
        /// Passes when every restriction is None, which includes an empty list, or when any
        /// non-None restriction validates. For example, [None, A, B] with A failing and B passing
        /// gives true, and [None] gives true.
        /// </summary>
        private bool ValidateDemandForRequirement(QuoteJourneyDemandType demandType, IList<QuoteJourneyValidationRequirement> requirements, string value)
        {
            return requirements.All(type => type.Type == QuoteJourneyValidationRequirementType.None)
                   || requirements.Any(r => r.Type != QuoteJourneyValidationRequirementType.None && ValidateDemandForRequirement(demandType, r, value));
        }

        private bool ValidateDemandForRequirement(QuoteJourneyDemandType demandType, QuoteJourneyValidationRequirement requirement, string value)
        {
            // With no validator, isValidDemand keeps its initial true.
            var validator = _demandValidatorFactory.Create(demandType, requirement);
            var isValidDemand = true;
            if (validator != null)
            {
                isValidDemand = validator.Validate(requirement, value);
            }

            return isValidDemand;
        }
    }
}
