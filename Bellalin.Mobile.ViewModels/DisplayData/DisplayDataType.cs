/*
 * Lists the product kinds that display data can describe; IDisplayDataCommandCreatorFactory takes
 * one of these to choose a command creator. Members keep declaration-order integer values, so
 * inserting one shifts the values of those after it.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public enum DisplayDataType
    {
        AlpsCriticalIllness,
        AlpsLife,
        AlpsSimpleLife,
        AlpsQuoteMeHappyCriticalIllness,
        AlpsQuoteMeHappyLife,
        Annuity,
        BellalinPlusMotor,
        BellalinPlusHome,
        BpAnnuity,
        CanaryHome,
        CanaryMotor,
        CriticalIllness,
        GroupProduct,
        Health,
        HeatingAndBoiler,
        Home,
        IncomeDrawdown,
        InvestmentBond,
        InvestmentPortfolio,
        Life,
        MinimumData,
        Motor,
        MyMoney,
        MyMoneyLegacy,
        Pension,
        Travel,
        NorravoPortfolio,
    }
}
