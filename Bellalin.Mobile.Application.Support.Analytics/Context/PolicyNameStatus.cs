/*
 * Formats a product as "lower-cased product type:state" for analytics. The product is passed to
 * Throw.IfNull before any member is read. Products that are not StatableInsuranceProduct always
 * report Active. For statable ones, the renewal state code is mapped to a coarse state. A null
 * renewal state or an unlisted code gives Unknown.
 */
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Application.Support.Analytics.Context
{
    public static class PolicyNameStatus
    {
        public static string GetPolicyNameStatus(Product product)
        {
            Throw.IfNull(product, nameof(product));
            var policyName = $"{product.ProductType.ToLower()}";
            var policyState = GetPolicyState(product);
            return $"{policyName}:{policyState}";
        }

        private static string GetPolicyState(Product product)
        {
            var policyState = PolicyStates.Active;
            if (product is StatableInsuranceProduct statePolicy)
            {
                // A null renewal state makes the switched value null, which falls through to the
                // default Unknown.
                switch (statePolicy.PolicyRenewalState?.StateCode)
                {
                    case PolicyStateCode.ATRENW:
                        policyState = PolicyStates.Pending;
                        break;
                    // Every code in this group reports as Active.
                    case PolicyStateCode.POLCLM:
                    case PolicyStateCode.CLMIP:
                    case PolicyStateCode.CLMNOT:
                    case PolicyStateCode.CLMSET:
                    case PolicyStateCode.DLCLM:
                    case PolicyStateCode.POLADJ:
                    case PolicyStateCode.POLASK:
                    case PolicyStateCode.POLCLSD:
                    case PolicyStateCode.POLSCHDLRE:
                        policyState = PolicyStates.Active;
                        break;
                    // Pending cancellation and pending lapse both report as Stopped.
                    case PolicyStateCode.CANCELLATION_PENDING:
                    case PolicyStateCode.LAPSED_PENDING:
                        policyState = PolicyStates.Stopped;
                        break;
                    case PolicyStateCode.SUSPENDED:
                        policyState = PolicyStates.Suspended;
                        break;
                    case PolicyStateCode.LAPSED:
                        policyState = PolicyStates.Lapsed;
                        break;
                    case PolicyStateCode.ARREARS:
                        policyState = PolicyStates.Arrears;
                        break;
                    default:
                        policyState = PolicyStates.Unknown;
                        break;
                }
            }
            return policyState;
        }
    }
}
