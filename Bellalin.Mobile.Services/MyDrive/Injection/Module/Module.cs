/*
 * Registers the MyDrive service types with the injection container, so that each interface
 * resolves to its concrete class. The mappers turn typed activation and session-creation responses
 * into results. The generic RestServiceResultFactory is registered for the same response and
 * result pairs, and the services and the session provider get these registrations through their
 * constructors.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.MyDrive.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // Services
            container.RegisterType<IRestServiceResponseMapper<MyDriveActivationResponse, MyDriveActivationServiceResult>, MyDriveActivationResponseMapper>();
            container.RegisterType<IRestServiceResponseMapper<MyDriveSessionCreationResponse, MyDriveSessionCreationResult>, MyDriveSessionCreationResponseMapper>();
            // These type arguments must match the pairs that consumers request. For example,
            // MyDriveSessionCreationService asks for the session-creation factory.
            container.RegisterType<IRestServiceResultFactory<MyDriveActivationResponse, MyDriveActivationServiceResult>, RestServiceResultFactory<MyDriveActivationResponse, MyDriveActivationServiceResult>>();
            container.RegisterType<IRestServiceResultFactory<MyDriveSessionCreationResponse, MyDriveSessionCreationResult>, RestServiceResultFactory<MyDriveSessionCreationResponse, MyDriveSessionCreationResult>>();
            container.RegisterType<IMyDriveActivationService, MyDriveActivationService>();
            container.RegisterType<IMyDriveDeactivationService, MyDriveDeactivationService>();
            container.RegisterType<IMyDriveSessionCreationService, MyDriveSessionCreationService> ();
            // Registered against the Components-layer interface, which is the one
            // MyDriveSessionProvider implements.
            container.RegisterType<Components.MyDrive.IMyDriveSessionProvider, MyDriveSessionProvider>();
        }
    }
}
