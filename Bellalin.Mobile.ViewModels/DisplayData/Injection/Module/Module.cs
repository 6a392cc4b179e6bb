/*
 * Binds the display-data interfaces of the view-model layer to their implementations in the app
 * container, grouped into messaging, offers, propositions, products, platform accounts, group
 * accounts and shared element mappers. Most bindings use RegisterType, while a few calculator and
 * factory types go through LazyRegisterInstance. Where an interface has several implementations,
 * each one is registered under a name taken by nameof from its class, so the key string always
 * equals the class name and renaming a class changes its key. All of this happens in one
 * RegisterWithContainer call, which has to run before any of these interfaces is resolved.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.ViewModels.DisplayData.CommunicationCenter;
using Bellalin.Mobile.ViewModels.DisplayData.GroupAccounts;
using Bellalin.Mobile.ViewModels.DisplayData.Messages;
using Bellalin.Mobile.ViewModels.DisplayData.NewBusinessQuotes;
using Bellalin.Mobile.ViewModels.DisplayData.Offers;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.NewBusiness;
using Bellalin.Mobile.ViewModels.DisplayData.Products;
using Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance;
using Bellalin.Mobile.ViewModels.DisplayData.Products.Investment;
using Bellalin.Mobile.ViewModels.DisplayData.Products.Retirement;
using Bellalin.Mobile.ViewModels.DisplayData.PlatformAccounts;
using Bellalin.Mobile.ViewModels.DisplayData.Propositions;

namespace Bellalin.Mobile.ViewModels.DisplayData.Injection.Module
{
    /// <summary>
    /// Implements IModule; all of its work is done in RegisterWithContainer and it holds no state
    /// of its own.
    /// </summary>
    public class Module : IModule
    {
        /// <summary>
        /// Only calls registration methods on container, one call per binding, in the groups marked
        /// by the banner comments below.
        /// </summary>
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            /***Customer Messaging***/
            container.RegisterType<ICustomerMessageHighestPriorityDisplayDataMapper, CustomerMessageHighestPriorityDisplayDataMapper>();

            /***Recommended Offers***/
            container.RegisterType<IOfferDisplayDataMapper, OfferDisplayDataMapper>();
            // The offer bindings are unnamed, one implementation per interface, unlike the
            // proposition and product mappers further down.
            container.RegisterType<INewBusinessQuoteDisplayDataBehavior, NewBusinessQuoteDisplayDataBehavior>();
            container.RegisterType<INewBusinessOfferCreator, NewBusinessOfferCreator>();
            container.RegisterType<IOfferDisplayDataFactory, OfferDisplayDataFactory>();
            container.RegisterType<IRecommendedOffersCreator, RecommendedOffersCreator>();

            /***Propositions***/
            container.RegisterType<IPropositionDisplayDataFactory, PropositionDisplayDataFactory>();
            // The proposition factory and creator are single unnamed bindings, while the
            // per-proposition mappers and calculators that follow share two interfaces and are
            // told apart by name.
            container.RegisterType<IPropositionDisplayDataCreator, PropositionDisplayDataCreator>();
            // This eligibility calculator factory is registered through LazyRegisterInstance
            // rather than RegisterType, the same call used later for the insurance and pension
            // priority calculators.
            container.LazyRegisterInstance<IPropositionEligibilityCalculatorFactory, PropositionEligibilityCalculatorFactory>();

            // Each proposition is registered as a pair, a display data mapper under
            // IPropositionDisplayDataMapper and an eligibility calculator under
            // IPropositionEligibilityCalculator, each keyed by its own class name; any new
            // proposition follows the same two-line pattern.
            container.RegisterType<IPropositionDisplayDataMapper,
                BellalinCommunityFundPropositionDisplayDataMapper>(nameof(BellalinCommunityFundPropositionDisplayDataMapper));
            // The calculator's key is its own class name, not the mapper's, so a mapper and its
            // calculator are stored under different strings.
            container.RegisterType<IPropositionEligibilityCalculator,
                BellalinCommunityFundPropositionEligibilityCalculator>(nameof(BellalinCommunityFundPropositionEligibilityCalculator));

            container.RegisterType<IPropositionDisplayDataMapper,
                BellalinPlusOtherCarsPropositionDisplayDataMapper>(nameof(BellalinPlusOtherCarsPropositionDisplayDataMapper));
            container.RegisterType<IPropositionEligibilityCalculator,
                BellalinPlusOtherCarsPropositionEligibilityCalculator>(nameof(BellalinPlusOtherCarsPropositionEligibilityCalculator));

            container.RegisterType<IPropositionDisplayDataMapper,
                DayInsurePropositionDisplayDataMapper>(nameof(DayInsurePropositionDisplayDataMapper));
            container.RegisterType<IPropositionEligibilityCalculator,
                DayInsurePropositionEligibilityCalculator>(nameof(DayInsurePropositionEligibilityCalculator));

            container.RegisterType<IPropositionDisplayDataMapper,
                ItTakesBellalinPropositionDisplayDataMapper>(nameof(ItTakesBellalinPropositionDisplayDataMapper));
            container.RegisterType<IPropositionEligibilityCalculator,
                ItTakesBellalinPropositionEligibilityCalculator>(nameof(ItTakesBellalinPropositionEligibilityCalculator));

            container.RegisterType<IPropositionDisplayDataMapper,
                MidLifePropositionDisplayDataMapper>(nameof(MidLifePropositionDisplayDataMapper));
            container.RegisterType<IPropositionEligibilityCalculator,
                MidLifePropositionEligibilityCalculator>(nameof(MidLifePropositionEligibilityCalculator));

            container.RegisterType<IPropositionDisplayDataMapper,
                SherpaPropositionDisplayDataMapper>(nameof(SherpaPropositionDisplayDataMapper));
            container.RegisterType<IPropositionEligibilityCalculator,
                SherpaPropositionEligibilityCalculator>(nameof(SherpaPropositionEligibilityCalculator));

            // This is the last of seven proposition pairs in this block.
            container.RegisterType<IPropositionDisplayDataMapper,
                OneBellalinPropositionDisplayDataMapper>(nameof(OneBellalinPropositionDisplayDataMapper));
            container.RegisterType<IPropositionEligibilityCalculator,
                OneBellalinPropositionEligibilityCalculator>(nameof(OneBellalinPropositionEligibilityCalculator));

            /***Products***/

            container.RegisterType<IProductDisplayDataMapper, AlpsQuoteMeHappyLifeProductDisplayDataMapper>(
                nameof(AlpsQuoteMeHappyLifeProductDisplayDataMapper));
            // Every product mapper shares IProductDisplayDataMapper, so the key produced by nameof
            // is the only thing that tells one from another in the container.
            container.RegisterType<IProductDisplayDataMapper, BellalinPlusMotorProductDisplayDataMapper>(
                nameof(BellalinPlusMotorProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, BellalinPlusHomeProductDisplayDataMapper>(
                nameof(BellalinPlusHomeProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, CanaryMotorProductDisplayDataMapper>(
                nameof(CanaryMotorProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, CanaryHomeProductDisplayDataMapper>(
                nameof(CanaryHomeProductDisplayDataMapper));
            // Motor has four mappers here (BellalinPlus, Canary, this one and BellalinOnline) and
            // home has three, each under its own key.
            container.RegisterType<IProductDisplayDataMapper, MotorProductDisplayDataMapper>(
                nameof(MotorProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, BellalinOnlineMotorProductDisplayDataMapper>(
                nameof(BellalinOnlineMotorProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, HomeProductDisplayDataMapper>(
                nameof(HomeProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, TravelProductDisplayDataMapper>(
                nameof(TravelProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, HeatingAndBoilerProductDisplayDataMapper>(
                nameof(HeatingAndBoilerProductDisplayDataMapper));
            // Bound by interface alone with no name, after the insurance mappers and through
            // LazyRegisterInstance.
            container.LazyRegisterInstance<IInsuranceProductPriorityCalculator, InsuranceProductPriorityCalculator>();

            container.RegisterType<IProductDisplayDataMapper, LifeProductDisplayDataMapper>(
                nameof(LifeProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, AlpsCriticalIllnessProductDisplayDataMapper>(
                nameof(AlpsCriticalIllnessProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, AlpsLifeProductDisplayDataMapper>(
                nameof(AlpsLifeProductDisplayDataMapper));

            // Pension, annuity and drawdown mappers are listed together, followed by a pension
            // priority calculator registered the same way as the insurance one.
            container.RegisterType<IProductDisplayDataMapper, PensionProductDisplayDataMapper>(
                nameof(PensionProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, MyMoneyLegacyProductDisplayDataMapper>(
                nameof(MyMoneyLegacyProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, AnnuityProductDisplayDataMapper>(
                nameof(AnnuityProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, BulkPurchaseAnnuityProductDisplayDataMapper>(
                nameof(BulkPurchaseAnnuityProductDisplayDataMapper));
            // The locked bulk purchase annuity mapper has a key of its own, separate from the
            // unlocked bulk purchase mapper, as does the general locked mapper below.
            container.RegisterType<IProductDisplayDataMapper, LockedBulkPurchaseAnnuityProductDisplayDataMapper>(
                nameof(LockedBulkPurchaseAnnuityProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, IncomeDrawdownDisplayDataMapper>(
                nameof(IncomeDrawdownDisplayDataMapper));
            container.LazyRegisterInstance<IPensionProductPriorityCalculator, PensionProductPriorityCalculator>();

            container.RegisterType<IProductDisplayDataMapper, InvestmentBondProductDisplayDataMapper>(
                nameof(InvestmentBondProductDisplayDataMapper));

            // These remaining mappers, the group product ones included, use the same interface and
            // class-name keys as the ones above.
            container.RegisterType<IProductDisplayDataMapper, MinimumDataProductDisplayDataMapper>(
                nameof(MinimumDataProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, LockedProductDisplayDataMapper>(
                nameof(LockedProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, PrivateHealthProductDisplayDataMapper>(
                nameof(PrivateHealthProductDisplayDataMapper));
            // Group products get two mappers here, kept separate from the group account mappers
            // registered under their own interface further down.
            container.RegisterType<IProductDisplayDataMapper, GroupProductDisplayDataMapper>(
                nameof(GroupProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, NorravoGroupProductDisplayDataMapper>(
                nameof(NorravoGroupProductDisplayDataMapper));
            container.RegisterType<IProductDisplayDataMapper, WorkplacePensionProductDisplayDataMapper>(
                nameof(WorkplacePensionProductDisplayDataMapper));

            /***Platform Accounts***/
            container.RegisterType<IPlatformAccountDisplayDataMapper, MyMoneyPlatformAccountDisplayDataMapper>(
                nameof(MyMoneyPlatformAccountDisplayDataMapper));
            // Platform account mappers form their own interface group with two named
            // implementations.
            container.RegisterType<IPlatformAccountDisplayDataMapper, LockedPlatformAccountDisplayDataMapper>(
                nameof(LockedPlatformAccountDisplayDataMapper));

            /***Group Accounts***/
            container.RegisterType<IGroupAccountDisplayDataFactory, GroupAccountDisplayDataFactory>();
            // GroupAccountDisplayDataFactory receives its mapper from
            // IDisplayDataMapperFactory.GetGroupAccountDisplayDataMapper, passing the account,
            // rather than resolving these two named keys itself.
            container.RegisterType<IGroupAccountDisplayDataMapper, GroupAccountDisplayDataMapper>(
                nameof(GroupAccountDisplayDataMapper));
            container.RegisterType<IGroupAccountDisplayDataMapper, NorravoGroupAccountDisplayDataMapper>(
                nameof(NorravoGroupAccountDisplayDataMapper));
            // Norravo group accounts also have a factory of their own, bound unnamed beside the
            // general group account factory.
            container.RegisterType<INorravoGroupAccountDisplayDataFactory, NorravoGroupAccountDisplayDataFactory>();
            // This is the binding that GroupAccountDisplayDataFactory's constructor takes through
            // IDisplayDataMapperFactory.
            container.RegisterType<IDisplayDataMapperFactory, DisplayDataMapperFactory>();

            // The active state populators and the life sufficient-state populator are single
            // unnamed bindings.
            container.RegisterType<IMotorProductActiveStateDisplayDataPopulator, MotorProductActiveStateDisplayDataPopulator>();
            container.RegisterType<IHomeProductActiveStateDisplayDataPopulator, HomeProductActiveStateDisplayDataPopulator>();
            container.RegisterType<ILifeProductSufficientStatePopulator, LifeProductSufficientStatePopulator>();

            // The greeting provider and its resources are bound separately, so either can be
            // swapped without touching the other.
            container.RegisterType<IPersonalizedGreetingProvider, PersonalizedGreetingProvider>();
            container.RegisterType<IPersonalizedGreetingResources, PersonalizedGreetingResources>();

            // Section headers use named registrations under one interface, four in total, in the
            // same style as the product mappers.
            container.RegisterType<ISectionHeaderDisplayDataMapper, OfferSectionHeaderDisplayDataMapper>(
                nameof(OfferSectionHeaderDisplayDataMapper));
            container.RegisterType<ISectionHeaderDisplayDataMapper, PropositionSectionHeaderDisplayDataMapper>(
                nameof(PropositionSectionHeaderDisplayDataMapper));
            container.RegisterType<ISectionHeaderDisplayDataMapper, WorkplaceSectionHeaderDisplayDataMapper>(
                nameof(WorkplaceSectionHeaderDisplayDataMapper));
            container.RegisterType<ISectionHeaderDisplayDataMapper, BasicSectionHeaderDisplayDataMapper>(
                nameof(BasicSectionHeaderDisplayDataMapper));

            // Only one command creator is registered, yet it is still given a name, so its key is
            // its class name.
            container.RegisterType<IDisplayDataCommandCreator, MinimumDataDisplayCommandCreator>(
                nameof(MinimumDataDisplayCommandCreator));

            container.RegisterType<IActiveStateBannerElementsMapper, ActiveStateBannerElementsMapper>();
            container.RegisterType<IClassicRenewableProductDisplayDataMapper, ClassicRenewableProductDisplayDataMapper>();

            // The communication center gets two mappers, one for messages and one for the footer,
            // each the only binding of its interface in this module.
            container.RegisterType<ICommunicationCenterMessageDisplayDataMapper, CommunicationCenterMessageDisplayDataMapper>();
            container.RegisterType<ICommunicationCenterFooterDisplayDataMapper, CommunicationCenterFooterDisplayDataMapper>();

            // The event coordinator and these element mappers each have one unnamed
            // implementation.
            container.RegisterType<IHomeDisplayDataEventCoordinator, HomeDisplayDataEventCoordinator>();
            container.RegisterType<ITimelineElementMapper, TimelineElementMapper>();
            container.RegisterType<ITitleImageElementMapper, TitleImageElementMapper>();
            // IBrandingElementMapper is bound only to WorkplaceBrandingElementMapper in this
            // module.
            container.RegisterType<IBrandingElementMapper, WorkplaceBrandingElementMapper>();

            // The last three bindings, for the offer buffer, error state and unsupported products
            // mappers, are unnamed and close the registration sequence.
            container.RegisterType<IOfferBufferDisplayDataMapper, OfferBufferDisplayDataMapper>();

            container.RegisterType<IErrorStateElementsMapper, ErrorStateElementsMapper>();

            container.RegisterType<IUnsupportedProductsMessageDisplayDataMapper, UnsupportedProductsMessageDisplayDataMapper>();
        }
    }
}
