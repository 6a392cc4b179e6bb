/*
 * Fills a TravelProduct by running the statable-insurance populator, which itself runs the
 * renewable one. It then stores the raw cover-type text, derives a TravelCoverType from it, and
 * reads the area of cover.
 */
using System.Collections.Generic;
using System.Linq;
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class TravelProductPopulator: IProductPopulator<TravelProduct>
    {
        private const string JsonKeyCoverType = "CoverType";
        private const string JsonKeyAreaOfCover = "AreaOfCover";
        private const string CoverTypeSingle = "single";
        private const string CoverTypeAnnual = "annual";
        private const string CoverTypeTravelPrestige = "prestige";

        private readonly IProductPopulator<StatableInsuranceProduct> _stateableInsuranceProductPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        /// <summary>
        /// Order matters: GetCoverType takes the first entry whose key is contained in the
        /// description. For example, "Annual Prestige" matches "annual" before "prestige" and gives
        /// Annual.
        /// </summary>
        private readonly IList<System.Tuple<string, TravelCoverType>> _supportedTravelCoverTypes =
            new List<System.Tuple<string, TravelCoverType>>
            {
                new System.Tuple<string, TravelCoverType>(CoverTypeSingle, TravelCoverType.SingleTrip),
                new System.Tuple<string, TravelCoverType>(CoverTypeAnnual, TravelCoverType.Annual),
                new System.Tuple<string, TravelCoverType>(CoverTypeTravelPrestige, TravelCoverType.Prestige)
            };

        public TravelProductPopulator(IProductPopulator<StatableInsuranceProduct> stateableInsuranceProductPopulator,
            IJsonTokenConverter jsonTokenConverter)
        {
            _stateableInsuranceProductPopulator = stateableInsuranceProductPopulator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(TravelProduct product, JObject jsonObject)
        {
            Exception.Throw.IfNull(product, nameof(product));
            Exception.Throw.IfNull(jsonObject, nameof(jsonObject));

            _stateableInsuranceProductPopulator.Populate(product, jsonObject);
            product.CoverTypeDescription = _jsonTokenConverter.Convert<string>(jsonObject[JsonKeyCoverType]);
            // CoverType is derived from the description stored on the line above, so the two
            // assignments must stay in this order.
            product.CoverType = GetCoverType(product.CoverTypeDescription);
            product.AreaOfCover = _jsonTokenConverter.Convert<string>(jsonObject[JsonKeyAreaOfCover]);

            Exception.Throw.IfNull(product, nameof(product));
        }

        /// <summary>
        /// Lower-cases the description with the current culture and searches it for each key as a
        /// substring. For example, "Single Trip" becomes "single trip", which contains "single" and
        /// gives SingleTrip. A null description becomes an empty string, matches nothing, and gives
        /// None.
        /// </summary>
        private TravelCoverType GetCoverType(string description)
        {
            string lowerDescription = description?.ToLower() ?? string.Empty;
            System.Tuple<string, TravelCoverType> coverTypeTuple =
                _supportedTravelCoverTypes.FirstOrDefault(
                    x => lowerDescription.Contains(x.Item1));
            return coverTypeTuple?.Item2 ?? TravelCoverType.None;
        }
    }
}
