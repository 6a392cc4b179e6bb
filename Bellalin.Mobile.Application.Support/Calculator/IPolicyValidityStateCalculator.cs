/*
 * Contract giving a policy validity state for three product kinds, with the overload chosen by the
 * argument's compile-time type.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Application.Support.Calculator
{
    public interface IPolicyValidityStateCalculator
    {
        PolicyValidityState GetState(StatableInsuranceProduct product);
        PolicyValidityState GetState(RenewableInsuranceProduct product);
        PolicyValidityState GetState(TravelProduct product);
    }
}
