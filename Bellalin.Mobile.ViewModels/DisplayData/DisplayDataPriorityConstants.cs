/*
 * Holds integer priorities for display data in two groups, section tiers and item tiers, with
 * values running from 1000 down to 150. Several values are shared: 800 for renewal-window and
 * platform-account cards, and 500 for other products and the default.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public static class DisplayDataPriorityConstants
    {
        //section tiers
        public const int SectionTierHeader = 1000;
        public const int SectionTierMessages = 950;
        public const int SectionTierOffers = 900;
        public const int SectionTierWorkplace = 875;
        public const int SectionTierProducts = 850;
        public const int SectionTierPropositions = 150;

        //item tiers
        public const int ItemTierSectionHeader = 1000;
        public const int ItemTierHighPriorityMessage = 975;
        public const int TierHighPriorityProposition = 825;
        public const int TierProductCardInRenewalWindow = 800;
        public const int TierProductCardPlatformAccount = 800; //Group with Renewal Windows
        public const int TierProductCardCalsaroPension = 700;
        public const int TierProductCardOtherPension = 600;
        public const int TierProductCardLocked = 550;
        public const int TierProductCardCanaryHome = 530;
        public const int TierProductCardCanaryMotor = 520;
        public const int TierProductCardOtherProduct = 500;
        /// <summary>
        /// Private, so it is reachable only inside this class; it has the same value as
        /// TierProductCardOtherProduct.
        /// </summary>
        private const int TierDefault = 500;    //section level default
        public const int TierProductCardMinimumDataProduct = 450;
        public const int TierMissingProductCard = 400;
    }
}
