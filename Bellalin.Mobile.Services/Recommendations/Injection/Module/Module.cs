/*
 * Registers the recommendations retrieval pieces with the app container: the response mapper, a
 * result factory closed over the recommendations response and result types, and the service. The
 * service gets that factory through its constructor.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Application.Support.Injection.Configuration;

using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Recommendations.Retrieve;
using Bellalin.Mobile.Services.SinglePayments.Converter;

namespace Bellalin.Mobile.Services.Recommendations.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IRestServiceResponseMapper<UserRecommendationsResponse, UserRecommendationsResult>, UserRecommendationsResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<UserRecommendationsResponse, UserRecommendationsResult>, RestServiceResultFactory<UserRecommendationsResponse, UserRecommendationsResult>>();
            // The service's constructor asks for the factory type registered just above, so that
            // registration must stay for this one to resolve.
            container.RegisterType<IUserRecommendationsService, UserRecommendationsService>();
        }
    }
}
