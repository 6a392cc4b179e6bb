using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Motor.Models;
using Bellalin.Mobile.Services.Motor.Quote;
using Bellalin.Mobile.Services.Motor.VehicleLookup;
using InjectionModule = Bellalin.Mobile.Application.Support.Injection.Module.IModule;

namespace Bellalin.Mobile.Services.Motor.Injection.Module
{
    /// <summary>
    /// Provides module for registering core services and supporting contracts/configurations with the service layer container.
    /// </summary>
    public class Module : InjectionModule
    {
        /// <summary>
        /// Registers module with the services container.
        /// </summary>
        /// <param name="container">Container used to register this module.</param>
        /// <param name="injectionConfiguration">Configuration used to register module.</param>
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // Each result type needs both a response mapper and a result factory registered,
            // because the factory is resolved generically over the response and result pair.
            container.RegisterType<IRestServiceResponseMapper<VehicleLookupResponse, VehicleLookupResult>, VehicleLookupResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<VehicleLookupResponse, VehicleLookupResult>, RestServiceResultFactory<VehicleLookupResponse, VehicleLookupResult>>();

            // MotorMtaQuoteService takes this factory, so it must be registered before that
            // service can be resolved.
            container.RegisterType<IRestServiceResponseMapper<MotorMtaQuote, MotorMtaQuoteResult>, MotorMtaQuoteResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<MotorMtaQuote, MotorMtaQuoteResult>, RestServiceResultFactory<MotorMtaQuote, MotorMtaQuoteResult>>();

            container.RegisterType<IVehicleLookupService, VehicleLookupService>();
            // Resolved only through the interface; its constructor dependencies, such as the
            // response processor and the server configuration, must come from other modules.
            container.RegisterType<IMotorMtaQuoteService, MotorMtaQuoteService>();
            // Needs an IRestServiceErrorMapper rather than a result factory, and none is
            // registered here, so that mapper must come from another module.
            container.RegisterType<IMtaQuoteAcceptanceService, MtaQuoteAcceptanceService>();
        }
    }
}
