/*
 * Builds vehicle section headers for a details screen, splitting each vehicle description into a
 * make shown as the title and the rest shown as a value. The first word of the description,
 * lowercased, is looked up in a fixed table built once per instance. A hit gives the make's
 * display name and logo image key; a miss uses the word itself as the make with no logo. The make
 * and its trailing space are then removed from the description to form the value. The list
 * overload applies the same steps to each vehicle in input order.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Presentation.Details.ViewModels.Information;
using Bellalin.Mobile.Models.Products;
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.ViewModels.Support.Products.Details.Information
{
    /// <summary>
    /// Class VehicleDetailsInformationSectionHeaderViewModelCreator.
    /// </summary>
    /// <seealso cref="Bellalin.Mobile.ViewModels.Support.Products.Details.Information.IVehicleDetailsInformationSectionHeaderViewModelCreator" />
    public class VehicleDetailsInformationSectionHeaderViewModelCreator : IVehicleDetailsInformationSectionHeaderViewModelCreator
    {
        /// <summary>
        /// Pairs a make's display name with the image key of its logo; both are fixed in the
        /// constructor.
        /// </summary>
        private class VehicleDescriptionMapping
        {
            public string Make { get; }

            public string LogoImageKey { get; }

            public VehicleDescriptionMapping(string make, string logoImageKey)
            {
                Make = make;
                LogoImageKey = logoImageKey;
            }
        }

        /// <summary>
        /// Keyed by the lowercase first word of a description. A make whose name has two words is
        /// keyed by its first word alone, so the Make value can be longer than the word that
        /// matched.
        /// </summary>
        private readonly IDictionary<string, VehicleDescriptionMapping> _descriptionMappings;

        /// <summary>
        /// Initializes a new instance of the <see cref="VehicleDetailsInformationSectionHeaderViewModelCreator" /> class.
        /// </summary>
        public VehicleDetailsInformationSectionHeaderViewModelCreator()
        {
            _descriptionMappings = CreateDescriptionMappings();
        }

        /// <summary>
        /// Creates the specified vehicle.
        /// </summary>
        /// <param name="vehicle">The vehicle.</param>
        /// <returns>DetailsInformationSectionHeaderViewModel.</returns>
        public DetailsInformationSectionHeaderViewModel Create(InsuredVehicle vehicle)
        {
            Exception.Throw.IfNull(vehicle, nameof(vehicle));

            // Splitting on single spaces and taking the first piece yields the whole string when
            // there is no space. It yields an empty string when the description starts with a
            // space, and that finds no mapping.
            var rawDescription = vehicle.Description.Split(' ').First();

            string make;
            string logoImageKey;

            // The word is lowercased before lookup against lowercase keys, so capitalisation in
            // the description does not affect the match. The Make returned carries the table's own
            // capitalisation.
            if (_descriptionMappings.TryGetValue(rawDescription.ToLower(), out var mapping))
            {
                make = mapping.Make;
                logoImageKey = mapping.LogoImageKey;
            }
            else
            {
                // An unmatched make keeps the word exactly as written, so the header still has a
                // title, and the image name is left null.
                make = rawDescription;
                logoImageKey = null;
            }

            // Replace is case-sensitive and removes every occurrence of the make followed by a
            // space, not only the leading one. If the description spells the make differently from
            // the table, or has it without a trailing space, nothing is removed. For example, with
            // no mapping for "zed", "Zed Tourer 2.0" gives make "Zed" and value "Tourer 2.0".
            var description = vehicle.Description.Replace($"{make} ", string.Empty);

            var model = new DetailsInformationSectionHeaderViewModel
            {
                Title = make,
                ValueOne = description,
                ValueTwo = vehicle.Registration,
                ImageName = logoImageKey,
                HeaderType = DetailsInformationSectionHeaderType.Vehicle
            };

            return model;
        }

        /// <summary>
        /// Creates the specified vehicles.
        /// </summary>
        /// <param name="vehicles">The vehicles.</param>
        /// <returns>IList&lt;DetailsInformationSectionHeaderViewModel&gt;.</returns>
        public IList<DetailsInformationSectionHeaderViewModel> Create(IList<InsuredVehicle> vehicles)
        {
            Exception.Throw.IfNull(vehicles, nameof(vehicles));

            // Each vehicle goes through the single-vehicle Create, giving one header per vehicle
            // in the same order as the input.
            return vehicles.Select(v => Create(v)).ToList();
        }

        /// <summary>
        /// Returns a new dictionary on each call; the constructor calls it once, so each instance
        /// owns its own table. Keys must stay lowercase because Create lowercases the word before
        /// looking it up, so a key with capitals would never match. The initializer uses indexer
        /// assignment, so a repeated key would keep only its last entry rather than throw.
        /// </summary>
        private IDictionary<string, VehicleDescriptionMapping> CreateDescriptionMappings()
        {
            return new Dictionary<string, VehicleDescriptionMapping>
            {
                ["alfa"] = new VehicleDescriptionMapping("Alfa Romeo", "alfaromeo"),
                ["aston"] = new VehicleDescriptionMapping("Aston Martin", "astonmartin"),
                ["audi"] = new VehicleDescriptionMapping("Audi", "audi"),
                ["bentley"] = new VehicleDescriptionMapping("Bentley", "bentley"),
                ["bmw"] = new VehicleDescriptionMapping("BMW", "bmw"),
                ["chevrolet"] = new VehicleDescriptionMapping("Chevrolet", "chevrolet"),
                ["chrysler"] = new VehicleDescriptionMapping("Chrysler", "chrysler"),
                ["citroen"] = new VehicleDescriptionMapping("Citroen", "citroen"),
                ["dacia"] = new VehicleDescriptionMapping("Dacia", "dacia"),
                ["daewoo"] = new VehicleDescriptionMapping("Daewoo", "daewoo"),
                ["daihatsu"] = new VehicleDescriptionMapping("Daihatsu", "daihatsu"),
                ["datsun"] = new VehicleDescriptionMapping("Datsun", "datsun"),
                ["fiat"] = new VehicleDescriptionMapping("Fiat", "fiat"),
                ["ford"] = new VehicleDescriptionMapping("Ford", "ford"),
                ["honda"] = new VehicleDescriptionMapping("Honda", "honda"),
                ["hyundai"] = new VehicleDescriptionMapping("Hyundai", "hyundai"),
                ["jaguar"] = new VehicleDescriptionMapping("Jaguar", "jaguar"),
                ["jeep"] = new VehicleDescriptionMapping("Jeep", "jeep"),
                ["kia"] = new VehicleDescriptionMapping("Kia", "kia"),
                ["lancia"] = new VehicleDescriptionMapping("Lancia", "lancia"),
                ["land"] = new VehicleDescriptionMapping("Land Rover", "landrover"),
                ["lexus"] = new VehicleDescriptionMapping("Lexus", "lexus"),
                ["lotus"] = new VehicleDescriptionMapping("Lotus", "lotus"),
                ["mazda"] = new VehicleDescriptionMapping("Mazda", "mazda"),
                ["mercedes-benz"] = new VehicleDescriptionMapping("Mercedes-Benz", "mercedesbenz"),
                ["mg"] = new VehicleDescriptionMapping("MG", "mg"),
                ["mini"] = new VehicleDescriptionMapping("Mini", "mini"),
                ["mitsubishi"] = new VehicleDescriptionMapping("Mitsubishi", "mitsubishi"),
                ["nissan"] = new VehicleDescriptionMapping("Nissan", "nissan"),
                ["opel"] = new VehicleDescriptionMapping("Opel", "opel"),
                ["peugeot"] = new VehicleDescriptionMapping("Peugeot", "peugeot"),
                ["porsche"] = new VehicleDescriptionMapping("Porsche", "porsche"),
                ["renault"] = new VehicleDescriptionMapping("Renault", "renault"),
                ["rover"] = new VehicleDescriptionMapping("Rover", "rover"),
                ["saab"] = new VehicleDescriptionMapping("Saab", "saab"),
                ["seat"] = new VehicleDescriptionMapping("Seat", "seat"),
                ["skoda"] = new VehicleDescriptionMapping("Skoda", "skoda"),
                ["smart"] = new VehicleDescriptionMapping("Smart", "smart"),
                ["ssangyong"] = new VehicleDescriptionMapping("Ssangyong", "ssangyong"),
                ["subaru"] = new VehicleDescriptionMapping("Subaru", "subaru"),
                ["suzuki"] = new VehicleDescriptionMapping("Suzuki", "suzuki"),
                ["toyota"] = new VehicleDescriptionMapping("Toyota", "toyota"),
                ["vauxhall"] = new VehicleDescriptionMapping("Vauxhall", "vauxhall"),
                ["volvo"] = new VehicleDescriptionMapping("Volvo", "volvo"),
                ["volkswagen"] = new VehicleDescriptionMapping("Volkswagen", "vw"),
            };
        }
    }
}
