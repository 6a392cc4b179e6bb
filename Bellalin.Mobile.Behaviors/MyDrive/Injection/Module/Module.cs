/*
 * Maps each MyDrive behavior interface to its implementation in the app container. This lets
 * constructor dependencies be resolved, such as the four populators taken by MyDriveDataBehavior
 * and the composer taken by OverviewDataPopulator. Every registration uses RegisterType with no
 * extra options.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Behaviors.MyDrive.Activation;
using Bellalin.Mobile.Behaviors.MyDrive.Data;
using Bellalin.Mobile.Behaviors.MyDrive.Journeys;
using Bellalin.Mobile.Behaviors.MyDrive.Onboarding;
using Bellalin.Mobile.Behaviors.MyDrive.Prerequisites;

namespace Bellalin.Mobile.Behaviors.MyDrive.Injection.Module
{
    public class Module : Application.Support.Injection.Module.IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IMyDriveActivationBehavior, MyDriveActivationBehavior>();
            container.RegisterType<IMyDriveOnboardingBehavior, MyDriveOnboardingBehavior>();
            container.RegisterType<IMyDrivePrerequisiteBehavior, MyDrivePrerequisiteBehavior>();
            container.RegisterType<IMyDriveInsightsContentBehavior, MyDriveInsightsContentBehavior>();
            // The data behavior resolves its journey, score, overview and insights populators from
            // the registrations in this method.
            container.RegisterType<IMyDriveDataBehavior, MyDriveDataBehavior>();
            // Used by OverviewDataPopulator, which stores the assessment this composer builds.
            container.RegisterType<IDrivingAssessmentDataComposer, DrivingAssessmentDataComposer>();
            container.RegisterType<IScoreSummaryDataComposer, ScoreSummaryDataComposer>();
            container.RegisterType<IJourneyDataPopulator, JourneyDataPopulator>();
            container.RegisterType<IScoreDataPopulator, ScoreDataPopulator>();
            container.RegisterType<IOverviewDataPopulator, OverviewDataPopulator>();
            container.RegisterType<IInsightsDataPopulator, InsightsDataPopulator>();
            container.RegisterType<IMyDriveJourneyBehavior, MyDriveJourneyBehavior>();
        }
    }
}
