/*
 * Registers the MyDrive repositories and query factories with the app container.
 * OverviewDrivingJourneyAssessment and ScoreSummary get synchronous in-memory repositories, and
 * Journey and ScoreSummary also get data-store backed IRepository implementations. ScoreSummary
 * can therefore be reached through either interface.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Models.MyDrive;
using Bellalin.Mobile.Repositories.Models;
using IModule = Bellalin.Mobile.Application.Support.Injection.Module.IModule;

namespace Bellalin.Mobile.Repositories.MyDrive.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // Both in-memory repositories go through LazyRegisterInstance, unlike the RegisterType
            // calls below.
            container.LazyRegisterInstance<ISynchronousBasicRepository<OverviewDrivingJourneyAssessment>,
                SynchronousInMemoryRepository<OverviewDrivingJourneyAssessment>>();
            
            container.LazyRegisterInstance<ISynchronousBasicRepository<ScoreSummary>,
                SynchronousInMemoryRepository<ScoreSummary>>();
            
            container.RegisterType<IRepository<Journey>, JourneyRepository>();

            // ScoreSummaryRepository's Create throws NotImplementedException, so callers of this
            // registration must save through Update.
            container.RegisterType<IRepository<ScoreSummary>, ScoreSummaryRepository>();

            container.RegisterType<IJourneyQueryFactory, JourneyQueryFactory>();

            container.RegisterType<IScoreSummaryQueryFactory, ScoreSummaryQueryFactory>();
        }
    }
}
