/*
 * Fills a MotorProduct from its JSON object. The statable insurance product populator sets the
 * shared fields first, then the vehicles, drivers and driver roles are read from keys named after
 * the properties.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class MotorProductPopulator : IProductPopulator<MotorProduct>
    {
        private readonly IProductPopulator<StatableInsuranceProduct> _statableInsuranceProductPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public MotorProductPopulator(IProductPopulator<StatableInsuranceProduct> statableInsuranceProductPopulator, IJsonTokenConverter jsonTokenConverter)
        {
            _statableInsuranceProductPopulator = statableInsuranceProductPopulator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(MotorProduct product, JObject jsonObject)
        {
            Throw.IfNull(product, nameof(product));
            Throw.IfNull(jsonObject, nameof(jsonObject));

            _statableInsuranceProductPopulator.Populate(product, jsonObject);

            // nameof ties each JSON key to the property name, so renaming a property changes the
            // key that is read. A missing, null or unreadable list gives a new empty list, made
            // afresh on each call so products never share one.
            product.InsuredVehicles = _jsonTokenConverter.Convert<IList<InsuredVehicle>>(jsonObject[nameof(MotorProduct.InsuredVehicles)], new List<InsuredVehicle>());
            product.Drivers = _jsonTokenConverter.Convert<IList<Driver>>(jsonObject[nameof(MotorProduct.Drivers)], new List<Driver>());
            product.DriverRoles = _jsonTokenConverter.Convert<IList<DriverRole>>(jsonObject[nameof(MotorProduct.DriverRoles)], new List<DriverRole>());
        }
    }
}
