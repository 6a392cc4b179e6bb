/*
 * Registers the pension services with the app container in three groups: eight response mappers,
 * eight generic result factories closed over exactly the same response and result type pairs, and
 * five services mapped from interface to implementation. The mapper and factory lists line up pair
 * for pair, covering beneficiaries, funds, pension, pension components, projection, the pension
 * snapshot, beneficiary form values and retirement date change caveats.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Pension.Model;
using Bellalin.Mobile.Services.Pension.Pension;
using Bellalin.Mobile.Services.Pension.Snapshot;
using Bellalin.Mobile.Services.Pension.Retirement;
using System.Net.Http;

namespace Bellalin.Mobile.Services.Pension.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration? injectionConfiguration = null)
        {
            // Each mapper is registered against the IRestServiceResponseMapper interface closed
            // over its response and result types, so the container resolves it by that exact pair.
            container.RegisterType<IRestServiceResponseMapper<BeneficiariesResponse, BeneficiariesResult>, BeneficiariesResponseMapper>();
            container.RegisterType<IRestServiceResponseMapper<FundsResponse, FundsResult>, FundsResponseMapper>();
            container.RegisterType<IRestServiceResponseMapper<PensionResponse, PensionResult>, PensionResponseMapper>();
            container.RegisterType<IRestServiceResponseMapper<PensionComponentsResponse, PensionComponentsResult>, PensionsComponentResponseMapper>();
            container.RegisterType<IRestServiceResponseMapper<ProjectionResponse, ProjectionResult>, ProjectionResponseMapper>();
            // The snapshot pair takes HttpResponseMessage as its response type, so this mapper
            // works on the raw HTTP reply rather than a deserialized model; this is why
            // System.Net.Http is imported.
            container.RegisterType<IRestServiceResponseMapper<HttpResponseMessage, PensionSnapshotResult>, PensionSnapshotResponseMapper>();
            container.RegisterType<IRestServiceResponseMapper<BeneficiariesFormValuesResponse, BeneficiariesFormValuesResult>, BeneficiariesFormValuesResponseMapper>();
            container.RegisterType<IRestServiceResponseMapper<ChangeRetirementDateCaveatsResponse, ChangeRetirementDateCaveatsResult>,
                                  ChangeRetirementDateCaveatsResponseMapper>();
            // One RestServiceResultFactory per mapper above, keyed by the identical type pair; a
            // new mapper pair needs a matching line here, as the payment module shows, where the
            // service takes the factory interface.
            container.RegisterType<IRestServiceResultFactory<BeneficiariesResponse, BeneficiariesResult>, RestServiceResultFactory<BeneficiariesResponse, BeneficiariesResult>>();
            container.RegisterType<IRestServiceResultFactory<FundsResponse, FundsResult>, RestServiceResultFactory<FundsResponse, FundsResult>>();
            container.RegisterType<IRestServiceResultFactory<PensionResponse, PensionResult>, RestServiceResultFactory<PensionResponse, PensionResult>>();
            container.RegisterType<IRestServiceResultFactory<PensionComponentsResponse, PensionComponentsResult>, RestServiceResultFactory<PensionComponentsResponse, PensionComponentsResult>>();
            container.RegisterType<IRestServiceResultFactory<ProjectionResponse, ProjectionResult>, RestServiceResultFactory<ProjectionResponse, ProjectionResult>>();
            container.RegisterType<IRestServiceResultFactory<HttpResponseMessage, PensionSnapshotResult>, RestServiceResultFactory<HttpResponseMessage, PensionSnapshotResult>>();
            container.RegisterType<IRestServiceResultFactory<BeneficiariesFormValuesResponse, BeneficiariesFormValuesResult>, RestServiceResultFactory<BeneficiariesFormValuesResponse, BeneficiariesFormValuesResult>>();
            container.RegisterType<IRestServiceResultFactory<ChangeRetirementDateCaveatsResponse, ChangeRetirementDateCaveatsResult>,
                                  RestServiceResultFactory<ChangeRetirementDateCaveatsResponse, ChangeRetirementDateCaveatsResult>>();
            // Interface-to-implementation mappings for the five pension services, resolved through
            // the container like the mappers and factories above.
            container.RegisterType<IPensionService, PensionService>();
            container.RegisterType<IPredictionService, PredictionService>();
            container.RegisterType<IPensionSnapshotService, PensionSnapshotService>();
            container.RegisterType<IBeneficiariesFormValuesService, BeneficiariesFormValuesService>();
            container.RegisterType<IChangeRetirementDateService, ChangeRetirementDateService>();
        }
    }
}
