/*
 * Chooses the display data mapper for headers, section headers, products, group accounts, platform
 * accounts, offers, high priority propositions, propositions and the unsupported products message,
 * and resolves each one from the shared container instance. Most mappers are resolved by instance
 * name, and each name is taken with nameof from the mapper class it refers to. Product and
 * platform account mapping first load the Customer synchronously from the injected repository.
 * They then check the item's DPA lock against the customer's level before any other test. Unlocked
 * products then go through an ordered chain of type tests, and some are narrowed further by
 * variant, ProductType string, employer name, protection type or matching account number. Three
 * static dictionaries turn section types, protection types and proposition types into instance
 * names, and CustomerRepository has to be set before product or platform account mapping is
 * called, because both dereference it.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Products.BellalinOnline;
using Bellalin.Mobile.Models.Propositions;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.DisplayData.GroupAccounts;
using Bellalin.Mobile.ViewModels.DisplayData.HighPriorityPropositions;
using Bellalin.Mobile.ViewModels.DisplayData.Offers;
using Bellalin.Mobile.ViewModels.DisplayData.Products;
using Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance;
using Bellalin.Mobile.ViewModels.DisplayData.Products.Investment;
using Bellalin.Mobile.ViewModels.DisplayData.Products.Retirement;
using Bellalin.Mobile.ViewModels.DisplayData.PlatformAccounts;
using Bellalin.Mobile.ViewModels.DisplayData.Propositions;
using Container = Bellalin.Mobile.Application.Support.Injection.Container.AppContainerProxy;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    /// <summary>
    /// Picks the mapper for each item by resolving a named instance from the container. The names
    /// must match those used at registration, or resolution fails.
    /// </summary>
    public class DisplayDataMapperFactory : IDisplayDataMapperFactory
    {
        #region Dependencies

        /// <summary>
        /// Only GetProductDisplayDataMapper and GetPlatformAccountDisplayDataMapper read this
        /// repository, to load the current Customer for the DPA lock check and, for group products,
        /// the Norravo group account lookup.
        /// </summary>
        [InjectInto]
        public IBasicRepository<Customer> CustomerRepository { get; set; }

        #endregion

        #region IDisplayDataMapperFactory

        /// <summary>
        /// This is resolved by interface type alone with no instance name, unlike the product,
        /// platform account and group account mappers, so only an unnamed registration of this
        /// interface can serve it.
        /// </summary>
        public IHeaderDisplayDataMapper GetHeaderDisplayDataMapper() =>
            Container.Instance.GetInstance<IHeaderDisplayDataMapper>();

        public IHeaderWithTitleDisplayDataMapper GetHeaderWithTitleDisplayDataMapper() =>
            Container.Instance.GetInstance<IHeaderWithTitleDisplayDataMapper>();

        /// <summary>
        /// Returns null for any section type that has no entry in SectionHeaderDisplayDataMappers,
        /// so callers must handle a missing header.
        /// </summary>
        public ISectionHeaderDisplayDataMapper GetSectionHeaderDisplayDataMapper(DisplayDataSectionType sectionType)
        {
            ISectionHeaderDisplayDataMapper result = null;

            // The section type is looked up first and the container is asked only on a hit; for
            // example, DisplayDataSectionType.Products resolves the instance named
            // BasicSectionHeaderDisplayDataMapper.
            if (SectionHeaderDisplayDataMappers.TryGetValue(sectionType, out var instanceName))
            {
                result = Container.Instance.GetInstance<ISectionHeaderDisplayDataMapper>(instanceName);
            }

            return result;
        }

        public IProductDisplayDataMapper GetProductDisplayDataMapper(Product product)
        {
            // The type tests below run in order and the first match wins, so a product whose class
            // derives from a type tested earlier takes that earlier branch and never reaches a
            // later one.
            IProductDisplayDataMapper result;

            // This blocks on the repository call. If it runs on a thread that the awaited task
            // needs in order to finish, it can deadlock.
            var customer = CustomerRepository.Get<Customer>().GetAwaiter().GetResult();

            // The DPA lock check comes first, so a locked product always gets a locked mapper,
            // whatever its type.
            if (product.IsDpaLocked(customer.CustomerDpaLevel))
            {
                // Bulk purchase annuities are matched by their ProductType string, not by class,
                // so they get their own locked mapper.
                var mapperInstance = product.ProductType
                                     == "BPAnnuity"
                    ? nameof(LockedBulkPurchaseAnnuityProductDisplayDataMapper)
                    : nameof(LockedProductDisplayDataMapper);

                result = RetrieveProductDisplayDataMapperFromContainer(mapperInstance);
            }
            else if (product is MotorProduct motorProduct)
            {
                // Motor products are narrowed further by variant in GetMotorDisplayDataMapper,
                // which falls back to the general motor mapper.
                result = GetMotorDisplayDataMapper(motorProduct);
            }
            else if (product is BellalinOnlineMotorProduct)
            {
                result = RetrieveProductDisplayDataMapperFromContainer(
                    nameof(BellalinOnlineMotorProductDisplayDataMapper));
            }
            else if (product is HomeProduct hProduct)
            {
                // As in GetMotorDisplayDataMapper, the BellalinPlus variant is tested before
                // Canary, so a home product matching both variant checks gets the BellalinPlus
                // home mapper.
                if (hProduct.IsBellalinPlusVariant())
                {
                    result = RetrieveProductDisplayDataMapperFromContainer(
                        nameof(BellalinPlusHomeProductDisplayDataMapper));
                }
                else if (hProduct.IsCanaryVariant())
                {
                    result = RetrieveProductDisplayDataMapperFromContainer(
                        nameof(CanaryHomeProductDisplayDataMapper));
                }
                else
                {
                    result = RetrieveProductDisplayDataMapperFromContainer(
                        nameof(HomeProductDisplayDataMapper));
                }
            }
            else if (product is TravelProduct)
            {
                result = RetrieveProductDisplayDataMapperFromContainer(
                    nameof(TravelProductDisplayDataMapper));
            }
            else if (product is ResponseProduct)
            {
                // The type matched is ResponseProduct, while the instance name comes from the
                // heating and boiler mapper class, so a search by product name alone will not find
                // this pairing.
                result = RetrieveProductDisplayDataMapperFromContainer(
                    nameof(HeatingAndBoilerProductDisplayDataMapper));
            }
            else if (product is PensionProduct pProduct)
            {
                // Unlocked pension products are split by the minimum data flag, then by
                // ProductType string and employer name, in GetPensionMapper.
                result = GetPensionMapper(pProduct);
            }
            else if (product is MyMoneyProduct)
            {
                result = RetrieveProductDisplayDataMapperFromContainer(
                    nameof(MyMoneyLegacyProductDisplayDataMapper));
            }
            else if (product is InvestmentProduct)
            {
                result = RetrieveProductDisplayDataMapperFromContainer(
                    nameof(InvestmentBondProductDisplayDataMapper));
            }
            else if (product is PrivateHealthInsuranceProduct)
            {
                result = RetrieveProductDisplayDataMapperFromContainer(
                    nameof(PrivateHealthProductDisplayDataMapper));
            }
            else if (product is ProtectionProduct protectionProduct
                     && DedicatedProtectionProductMappers.TryGetValue(protectionProduct.ProtectionType,
                         out var instanceName))
            {
                // A protection product whose ProtectionType has no entry in
                // DedicatedProtectionProductMappers fails the combined condition and moves on to
                // the annuity, bulk purchase annuity and group tests; if it matches none of them,
                // it ends at MinimumDataProductDisplayDataMapper.
                result = RetrieveProductDisplayDataMapperFromContainer(instanceName);
            }
            else if (product is AnnuityProduct)
            {
                result = RetrieveProductDisplayDataMapperFromContainer(
                    nameof(AnnuityProductDisplayDataMapper));
            }
            else if (product is BulkPurchaseAnnuityProduct)
            {
                // An unlocked bulk purchase annuity is matched here by class, whereas a locked one
                // was matched earlier by its ProductType string.
                var mapper = RetrieveProductDisplayDataMapperFromContainer(
                    nameof(BulkPurchaseAnnuityProductDisplayDataMapper));

                result = mapper;
            }
            else if (product is GroupProduct groupProduct)
            {
                // A group product gets the Norravo mapper only if the customer holds a Norravo
                // group account with the same account number.
                result = customer.NorravoGroupAccounts.FirstOrDefault(p => p.AccountNumber == (groupProduct).AccountNumber) != null
                    ? RetrieveProductDisplayDataMapperFromContainer(nameof(NorravoGroupProductDisplayDataMapper))
                    : RetrieveProductDisplayDataMapperFromContainer(nameof(GroupProductDisplayDataMapper));
            }
            else
            {
                // This is the fallback for any product type not matched above.
                result = RetrieveProductDisplayDataMapperFromContainer(nameof(MinimumDataProductDisplayDataMapper));
            }

            // Every branch above assigns result, so the method returns whatever the container
            // gives back for the chosen name and never returns a value of its own making.
            return result;
        }

        public IGroupAccountDisplayDataMapper GetGroupAccountDisplayDataMapper(GroupAccount groupAccount)
        {
            IGroupAccountDisplayDataMapper mapper;

            // Only NorravoGroupAccount gets its own mapper, and every other group account gets the
            // general mapper; this mirrors the Norravo split for group products, which matches on
            // account number rather than on type.
            if (groupAccount is NorravoGroupAccount)
            {
                mapper = RetrieveGroupAccountDisplayDataMapperFromContainer(nameof(NorravoGroupAccountDisplayDataMapper));
            }
            else
            {
                mapper = RetrieveGroupAccountDisplayDataMapperFromContainer(nameof(GroupAccountDisplayDataMapper));
            }

            return mapper;
        }

        public IPlatformAccountDisplayDataMapper GetPlatformAccountDisplayDataMapper(
            Account account)
        {
            // This uses the same blocking customer fetch and DPA check as product mapping.
            var customer = CustomerRepository.Get<Customer>().GetAwaiter().GetResult();

            // A locked account gets the locked platform mapper, and every unlocked account gets
            // the MyMoney platform mapper whatever its kind, because no type test is made on the
            // account.
            return account.IsDpaLocked(customer.CustomerDpaLevel)
                ? RetrieveAccountDisplayDataMapperFromContainer(nameof(LockedPlatformAccountDisplayDataMapper))
                : RetrieveAccountDisplayDataMapperFromContainer(
                    nameof(MyMoneyPlatformAccountDisplayDataMapper));
        }

        /// <summary>
        /// This is resolved unnamed, like the header mappers, so one offer mapper serves every
        /// offer.
        /// </summary>
        public IOfferDisplayDataMapper GetOfferDisplayDataMapper() =>
            Container.Instance.GetInstance<IOfferDisplayDataMapper>();

        /// <summary>
        /// The instance name is the enum member's name, so renaming an enum member breaks
        /// resolution unless its registration is renamed too.
        /// </summary>
        public IHighPriorityPropositionDisplayDataMapper GetHighPriorityPropositionDisplayDataMapper(
            HighPriorityDisplayDataType propositionType) =>
            Container.Instance.GetInstance<IHighPriorityPropositionDisplayDataMapper>(propositionType.ToString());

        /// <summary>
        /// Returns null for any proposition type not listed in PropositionDisplayDataMappers.
        /// </summary>
        public IPropositionDisplayDataMapper GetPropositionDisplayDataMapper(PropositionType propositionType)
        {
            IPropositionDisplayDataMapper provider = null;

            // For example, PropositionType.Personalisation resolves the instance named
            // SherpaPropositionDisplayDataMapper, so here the instance name does not follow the
            // enum member's name, unlike high priority propositions.
            if (PropositionDisplayDataMappers.TryGetValue(propositionType, out var instanceName))
            {
                provider = Container.Instance.GetInstance<IPropositionDisplayDataMapper>(instanceName);
            }

            return provider;
        }

        /// <summary>
        /// This is resolved unnamed, like the header and offer mappers.
        /// </summary>
        public IUnsupportedProductsMessageDisplayDataMapper GetUnsupportedProductsMessageDisplayDataMapper() =>
            Container.Instance
                .GetInstance<IUnsupportedProductsMessageDisplayDataMapper>();

        #endregion

        #region Private Methods

        /// <summary>
        /// The three retrieve helpers differ only in the interface they ask the container for;
        /// callers pass a nameof of a mapper class or a dictionary value, so each name matches a
        /// mapper class name.
        /// </summary>
        private IProductDisplayDataMapper RetrieveProductDisplayDataMapperFromContainer(string instanceName) =>
            Container.Instance.GetInstance<IProductDisplayDataMapper>(instanceName);

        private IPlatformAccountDisplayDataMapper RetrieveAccountDisplayDataMapperFromContainer(string instanceName) =>
            Container.Instance.GetInstance<IPlatformAccountDisplayDataMapper>(instanceName);

        private IGroupAccountDisplayDataMapper RetrieveGroupAccountDisplayDataMapperFromContainer(
            string instanceName) =>
            Container.Instance.GetInstance<IGroupAccountDisplayDataMapper>(instanceName);

        /// <summary>
        /// This is called only from GetProductDisplayDataMapper, after the DPA lock test, so a
        /// locked pension never reaches it.
        /// </summary>
        private IProductDisplayDataMapper GetPensionMapper(PensionProduct product)
        {
            IProductDisplayDataMapper result;

            // A null AdditionalInformationAvailability means the full mapper is used. Only an
            // explicit DisplayMinimumData flag forces the minimum-data view.
            if (product.AdditionalInformationAvailability != null &&
                product.AdditionalInformationAvailability.DisplayMinimumData)
            {
                result = RetrieveProductDisplayDataMapperFromContainer(
                    nameof(MinimumDataProductDisplayDataMapper));
            }
            else
            {
                switch (product.ProductType)
                {
                    // IncomeDrawdown is matched with no employer name guard, so it always gets the
                    // drawdown mapper once the minimum data test has passed.
                    case "IncomeDrawdown":
                        result = RetrieveProductDisplayDataMapperFromContainer(
                            nameof(IncomeDrawdownDisplayDataMapper));
                        break;
                    // A Pension or FLPension with no employer name fails this guard and drops to
                    // the default case, so it gets the general pension mapper.
                    case "Pension" when product.EmployerName.IsNotNullOrEmpty():
                    // The two guarded labels share one body, so "Pension" or "FLPension" with a
                    // non-empty EmployerName both get the workplace pension mapper.
                    case "FLPension" when product.EmployerName.IsNotNullOrEmpty():
                        result = RetrieveProductDisplayDataMapperFromContainer(
                            nameof(WorkplacePensionProductDisplayDataMapper));
                        break;
                    // This also catches any ProductType string with no case above, including null,
                    // which matches no constant case.
                    default:
                        result = RetrieveProductDisplayDataMapperFromContainer(
                            nameof(PensionProductDisplayDataMapper));
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// This is called only for unlocked MotorProduct instances; the three-way split has the
        /// same shape as the home product branch in GetProductDisplayDataMapper.
        /// </summary>
        private IProductDisplayDataMapper GetMotorDisplayDataMapper(MotorProduct motorProduct)
        {
            IProductDisplayDataMapper result;

            // The BellalinPlus variant is checked before Canary, so a product matching both gets
            // the BellalinPlus mapper.
            if (motorProduct.IsBellalinPlusVariant())
            {
                result = RetrieveProductDisplayDataMapperFromContainer(
                    nameof(BellalinPlusMotorProductDisplayDataMapper));
            }
            else if (motorProduct.IsCanaryVariant())
            {
                result = RetrieveProductDisplayDataMapperFromContainer(
                    nameof(CanaryMotorProductDisplayDataMapper));
            }
            else
            {
                result = RetrieveProductDisplayDataMapperFromContainer(
                    nameof(MotorProductDisplayDataMapper));
            }

            return result;
        }

        #endregion

        #region Instance Dictionaries

        /// <summary>
        /// Collection initialisers call Add, so listing the same key twice in any of these static
        /// dictionaries throws when the type is initialised, and that makes every method of the
        /// class unusable.
        /// </summary>
        private static readonly IDictionary<DisplayDataSectionType, string> SectionHeaderDisplayDataMappers =
            new Dictionary<DisplayDataSectionType, string>
            {
                {
                    DisplayDataSectionType.Propositions, nameof(PropositionSectionHeaderDisplayDataMapper)
                },
                {
                    DisplayDataSectionType.Offers, nameof(OfferSectionHeaderDisplayDataMapper)
                },
                {
                    DisplayDataSectionType.Workplace, nameof(WorkplaceSectionHeaderDisplayDataMapper)
                },
                { 
                    DisplayDataSectionType.Products, nameof(BasicSectionHeaderDisplayDataMapper)
                }
            };

        /// <summary>
        /// Two protection types can share a mapper: both Alps life types map to one mapper, and
        /// both critical illness types map to another.
        /// </summary>
        private static readonly IDictionary<ProtectionType, string> DedicatedProtectionProductMappers =
            new Dictionary<ProtectionType, string>
            {
                {
                    ProtectionType.Alps, nameof(AlpsLifeProductDisplayDataMapper)
                },
                {
                    ProtectionType.AlpsInsuranceCover, nameof(AlpsLifeProductDisplayDataMapper)
                },
                {
                    ProtectionType.AlpsCriticalIllness, nameof(AlpsCriticalIllnessProductDisplayDataMapper)
                },
                {
                    ProtectionType.AlpsInsuranceCoverCritical, nameof(AlpsCriticalIllnessProductDisplayDataMapper)
                },
                {
                    ProtectionType.QuoteMeHappy, nameof(AlpsQuoteMeHappyLifeProductDisplayDataMapper)
                },
                {
                    ProtectionType.Life, nameof(LifeProductDisplayDataMapper)
                }
            };

        /// <summary>
        /// Only GetPropositionDisplayDataMapper reads this dictionary, so a proposition type gets a
        /// mapper only after an entry is added here and a mapper is registered under the matching
        /// name.
        /// </summary>
        private static readonly IDictionary<PropositionType, string> PropositionDisplayDataMappers =
            new Dictionary<PropositionType, string>
            {
                { PropositionType.BellalinCommunityFund, nameof(BellalinCommunityFundPropositionDisplayDataMapper) },
                { PropositionType.BellalinPlusOtherCars, nameof(BellalinPlusOtherCarsPropositionDisplayDataMapper) },
                { PropositionType.DayInsure, nameof(DayInsurePropositionDisplayDataMapper) },
                { PropositionType.ItTakesBellalin, nameof(ItTakesBellalinPropositionDisplayDataMapper) },
                { PropositionType.MidLife, nameof(MidLifePropositionDisplayDataMapper) },
                { PropositionType.Personalisation, nameof(SherpaPropositionDisplayDataMapper) },
                { PropositionType.OneBellalin, nameof(OneBellalinPropositionDisplayDataMapper) }
            };

        #endregion
    }
}
