/*
 * Maps a validation requirement on a quote journey demand to a newly built validator. Create looks
 * the requirement type up first in the table of factories that also take the demand type, then in
 * the table of parameterless factories, and returns null when neither holds it. The minimum and
 * maximum value factories choose a date validator for date demands and a value validator
 * otherwise.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Behaviors.Quote.Validators;
using Bellalin.Mobile.Models.Quotes;
using Bellalin.Mobile.Models.Quotes.Demands;
using Bellalin.Mobile.Models.Quotes.Demands.Validation;

namespace Bellalin.Mobile.Behaviors.Quote
{
    public class DemandValidatorFactory : IDemandValidatorFactory
    {
        /// <summary>
        /// Factory for requirement types whose validator class depends only on the requirement
        /// type; each call builds a new instance.
        /// </summary>
        public delegate IDemandValidator CreateDemandValidator();
        /// <summary>
        /// Factory for requirement types whose validator class also depends on the demand type.
        /// </summary>
        public delegate IDemandValidator CreateDemandValidatorWithType(QuoteJourneyDemandType demandType);

        /// <summary>
        /// Each lambda builds a fresh validator, so the age and relative-date validators each get
        /// their own new DateTimeProvider.
        /// </summary>
        private static readonly IDictionary<QuoteJourneyValidationRequirementType, CreateDemandValidator> DemandValidators = new Dictionary<QuoteJourneyValidationRequirementType, CreateDemandValidator>()
        {
            { QuoteJourneyValidationRequirementType.BooleanRule,              () => { return new BooleanDemandValidator(); }},
            { QuoteJourneyValidationRequirementType.MaximumLength,            () => { return new MaximumLengthDemandValidator(); }},
            { QuoteJourneyValidationRequirementType.MinimumLength,            () => { return new MinimumLengthDemandValidator(); }},
            { QuoteJourneyValidationRequirementType.RelativeDateMaximumAge,   () => { return new MaximumAgeDemandValidator(new DateTimeProvider()); }},
            { QuoteJourneyValidationRequirementType.RelativeDateMinimumAge,   () => { return new MinimumAgeDemandValidator(new DateTimeProvider()); }},
            { QuoteJourneyValidationRequirementType.RelativeDateMinimum,      () => { return new MinimumRelativeDateValidator(new DateTimeProvider()); }},
            { QuoteJourneyValidationRequirementType.RelativeDateMaximum,      () => { return new MaximumRelativeDateValidator(new DateTimeProvider()); }},
            { QuoteJourneyValidationRequirementType.LimitedSelection,         () => { return new LimitedSelectionDemandValidator(); }},
            { QuoteJourneyValidationRequirementType.RegularExpression,        () => { return new RegularExpressionDemandValidator(); }}
        };
        /// <summary>
        /// Checked before DemandValidators in Create; MaximumValue and MinimumValue are mapped only
        /// here.
        /// </summary>
        private static readonly IDictionary<QuoteJourneyValidationRequirementType, CreateDemandValidatorWithType> MultipleTypeDemandValidators = new Dictionary<QuoteJourneyValidationRequirementType, CreateDemandValidatorWithType>()
        {
            { QuoteJourneyValidationRequirementType.MaximumValue,       CreateMaximumValueDemandValidator },
            { QuoteJourneyValidationRequirementType.MinimumValue,       CreateMinimumValueDemandValidator }
        };

        /// <summary>
        /// Returns null for an unmapped requirement type, so callers must handle that; a null
        /// requirement throws NullReferenceException at the first lookup. Example: MinimumValue
        /// with demand type Date yields a MinimumDateDemandValidator.
        /// </summary>
        public IDemandValidator Create(QuoteJourneyDemandType demandType, QuoteJourneyValidationRequirement requirement)
        {
            IDemandValidator demandValidator = null;

            if (MultipleTypeDemandValidators.ContainsKey(requirement.Type))
            {
                demandValidator = MultipleTypeDemandValidators[requirement.Type](demandType);
            }
            else if (DemandValidators.ContainsKey(requirement.Type))
            {
                demandValidator = DemandValidators[requirement.Type]();
            }

            return demandValidator;
        }

        private static IDemandValidator CreateMaximumValueDemandValidator(QuoteJourneyDemandType demandType)
        {
            // Only the Date demand type selects the date validator; every other demand type gets
            // MaximumValueDemandValidator.
            return (demandType == QuoteJourneyDemandType.Date) ? (IDemandValidator)new MaximumDateDemandValidator() : new MaximumValueDemandValidator();
        }

        private static IDemandValidator CreateMinimumValueDemandValidator(QuoteJourneyDemandType demandType)
        {
            return (demandType == QuoteJourneyDemandType.Date) ? (IDemandValidator)new MinimumDateDemandValidator() : new MinimumValueDemandValidator();
        }
    }
}
