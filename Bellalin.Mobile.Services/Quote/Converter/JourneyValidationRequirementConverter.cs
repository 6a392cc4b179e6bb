/*
 * Converts a JSON array of validation requirements into typed QuoteJourneyValidationRequirement
 * objects. Convert reads each object's type and status strings, with Unknown as the fallback for
 * both. It then hands the object's restriction token to CreateValidationRequirement, which
 * deserialises that token into the shape each type needs: a bool, a raw value, an int, a
 * DateDifference, a string list, an optionality value or a Regex. AtLeastOne requirements hold
 * further requirements and are handled by calling Convert again on them, so nesting can go to any
 * depth.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Quotes;
using Bellalin.Mobile.Models.Quotes.Demands;
using Bellalin.Mobile.Models.Quotes.Demands.Validation;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Quote.Converter
{
	public class JourneyValidationRequirementConverter : IJourneyValidationRequirementConverter
	{
		private const string MatchAllRegexPattern = "(.*?)";

		private const string JsonKeyValidationRequirementType = "type";
		private const string JsonKeyValidationRequirementStatus = "status";
		private const string JsonKeyValidationRestriction = "restriction";

		public IList<QuoteJourneyValidationRequirement> Convert(IList<JObject> validationRequirementsJson)
		{
			Throw.IfNull(validationRequirementsJson, "validationRequirementsJson");

			List<QuoteJourneyValidationRequirement> validationRequirements = new List<QuoteJourneyValidationRequirement>();

			foreach(JObject validationRequirementJson in validationRequirementsJson)
			{
				QuoteJourneyValidationRequirementType type = validationRequirementJson[JsonKeyValidationRequirementType].ToObject<string>().ConvertToEnum(QuoteJourneyValidationRequirementType.Unknown);
				QuoteJourneyProductDemandStatus status = validationRequirementJson[JsonKeyValidationRequirementStatus].ToObject<string>().ConvertToEnum(QuoteJourneyProductDemandStatus.Unknown);

				// The restriction token is passed raw, because its JSON shape depends on the type
				// read above.
				validationRequirements.Add(this.CreateValidationRequirement(type, status, validationRequirementJson[JsonKeyValidationRestriction]));
			}

			return validationRequirements;
		}

		private QuoteJourneyValidationRequirement CreateValidationRequirement(QuoteJourneyValidationRequirementType type, QuoteJourneyProductDemandStatus status, JToken restrictionJson)
		{
			QuoteJourneyValidationRequirement validationRequirement;

			switch(type)
			{
				case QuoteJourneyValidationRequirementType.Boolean:

					validationRequirement = new BooleanValidationRequirement(status, restrictionJson.ToObject<bool>());

					break;

				case QuoteJourneyValidationRequirementType.AtLeastOne:

					// Each child of the restriction must be a JSON object. The explicit cast
					// throws InvalidCastException otherwise, and nothing here catches it.
					List<JObject> nestedValidationRequirementsJson = new List<JObject>();

					foreach (JToken nestedJToken in restrictionJson.Children())
					{
						nestedValidationRequirementsJson.Add((JObject)nestedJToken);
					}

					// Calling Convert again applies the same type and status parsing to the nested
					// entries, so an AtLeastOne can contain another AtLeastOne.
					IList<QuoteJourneyValidationRequirement> nestedValidationRequirements = this.Convert(nestedValidationRequirementsJson);

					validationRequirement = new AtLeastOneValidationRequirement(status, nestedValidationRequirements);
					break;

				case QuoteJourneyValidationRequirementType.MinimumValue:
					// Minimum and maximum values are kept as untyped objects, so they carry
					// whatever CLR type Json.NET picks. For example, the JSON number 5 becomes a
					// long.
					validationRequirement = new MinimumValueValidationRequirement(status, restrictionJson.ToObject<object>());

					break;

				case QuoteJourneyValidationRequirementType.MaximumValue:
					validationRequirement = new MaximumValueValidationRequirement(status, restrictionJson.ToObject<object>());

					break;

				case QuoteJourneyValidationRequirementType.MinimumRelativeDate:

					// Relative-date bounds deserialise the restriction object into DateDifference
					// using Json.NET's usual property matching.
					DateDifference dateDifference = restrictionJson.ToObject<DateDifference>();
					validationRequirement = new MinimumRelativeDateValidationRequirement(status, dateDifference);

					break;

				case QuoteJourneyValidationRequirementType.MaximumRelativeDate:

					DateDifference maxDateDifference = restrictionJson.ToObject<DateDifference>();
					validationRequirement = new MaximumRelativeDateValidationRequirement(status, maxDateDifference);
					break;

				case QuoteJourneyValidationRequirementType.Optionality:

					DemandOptionalityType optionalityType = restrictionJson.ToObject<string>().ConvertToEnum(DemandOptionalityType.Unknown);
					validationRequirement = new OptionalityValidationRequirement(status, optionalityType);

					break;

				case QuoteJourneyValidationRequirementType.LimitedSelection:
					validationRequirement = new LimitedSelectionValidationRequirement(status, restrictionJson.ToObject<IList<string>>());
					break;

				case QuoteJourneyValidationRequirementType.MaximumAge:

					// Age and length limits are read as ints. A token that cannot become an int
					// makes ToObject throw, and this class does not catch that exception.
					validationRequirement = new MaximumAgeValidationRequirement(status, restrictionJson.ToObject<int>());
					break;

				case QuoteJourneyValidationRequirementType.MinimumAge:

					validationRequirement = new MinimumAgeValidationRequirement(status, restrictionJson.ToObject<int>());

					break;

				case QuoteJourneyValidationRequirementType.MinimumLength:

					validationRequirement = new MinimumLengthValidationRequirement(status, restrictionJson.ToObject<int>());

					break;

				case QuoteJourneyValidationRequirementType.MaximumLength:

					validationRequirement = new MaximumLengthValidationRequirement(status, restrictionJson.ToObject<int>());

					break;

				case QuoteJourneyValidationRequirementType.RegularExpression:

					Regex regex = this.CreateRegexFromJToken(restrictionJson);
					validationRequirement = new RegularExpressionValidationRequirement(status, regex);

					break;

				default:

					// Unrecognised types, including the Unknown fallback, keep their status but
					// carry no restriction.
					validationRequirement = new QuoteJourneyValidationRequirement(QuoteJourneyValidationRequirementType.Unknown, status);
					break;
			}

			return validationRequirement;
		}

		/// <summary>
		/// Builds the pattern from the token's string. An invalid pattern raises ArgumentException
		/// and a null string raises ArgumentNullException. Either exception falls back to the lazy
		/// pattern, which matches an empty span at the start of any input.
		/// </summary>
		private Regex CreateRegexFromJToken(JToken jToken)
		{
			Regex regex = null;

			try
			{
				regex = new Regex(jToken.ToObject<string>());
			}
			catch (Exception)
			{
				// Default behaviour on exception: Accept all input
				regex = new Regex(MatchAllRegexPattern);
			}

			return regex;
		}
	}
}
