/*
 * Runs the renewable-insurance populator, then builds a PolicyRenewalState from three JSON keys.
 * The two integer codes fall back to 0 when the value is not one of the enum's defined values.
 */
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class StatableInsuranceProductPopulator : IProductPopulator<StatableInsuranceProduct>
    {
        private const string JsonKeyPolicyStateCode = "PolicyState";
        private const string JsonKeyPolicyStateMessageType = "PolicyMessageType";
        private const string JsonKeyPolicyStateMessage = "PolicyStateMessage";

        private readonly IProductPopulator<RenewableInsuranceProduct> _renewableInsuranceProductPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public StatableInsuranceProductPopulator(IProductPopulator<RenewableInsuranceProduct> populator, IJsonTokenConverter jsonTokenConverter)
        {
            _renewableInsuranceProductPopulator = populator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(StatableInsuranceProduct product, JObject jsonObject)
        {
            Exception.Throw.IfNull(product, nameof(product));
            Exception.Throw.IfNull(jsonObject, nameof(jsonObject));

            _renewableInsuranceProductPopulator.Populate(product, jsonObject);

            // 0 is passed as the default to the token converter for both codes, and the same 0 is
            // used below for undefined values.
            int stateCode = _jsonTokenConverter.Convert(jsonObject[JsonKeyPolicyStateCode], 0);
            int messageType = _jsonTokenConverter.Convert(jsonObject[JsonKeyPolicyStateMessageType], 0);
            product.PolicyRenewalState = new PolicyRenewalState
            {
                StateCode = GetStateCode(stateCode),
                MessageType = GetMessageType(messageType),
                StateMessage = _jsonTokenConverter.Convert<string>(jsonObject[JsonKeyPolicyStateMessage])
            };
        }

        /// <summary>
        /// Enum.IsDefined is called with an int, which requires PolicyStateCode to be int-backed,
        /// or it throws ArgumentException. For example, 99 with no matching member becomes
        /// (PolicyStateCode)0.
        /// </summary>
        private static PolicyStateCode GetStateCode(int stateCode)
        {
            return (PolicyStateCode)(System.Enum.IsDefined(typeof(PolicyStateCode), stateCode) ? stateCode : 0);
        }

        /// <summary>
        /// Same rule as GetStateCode, applied to PolicyMessageType. PolicyMessageType must also be
        /// int-backed for the IsDefined check.
        /// </summary>
        private static PolicyMessageType GetMessageType(int messageType)
        {
            return (PolicyMessageType)(System.Enum.IsDefined(typeof(PolicyMessageType), messageType) ? messageType : 0);
        }        
    }
}
