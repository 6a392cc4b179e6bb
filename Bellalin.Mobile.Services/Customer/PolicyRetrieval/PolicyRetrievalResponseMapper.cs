/*
 * Turns a raw policy JSON response into a service result that holds a product and its optional
 * customer messages. Map reads the policy object and converts it to a product. It then swaps the
 * product's workplace for the matching one on the stored customer, so the result carries the
 * customer's own workplace record when one exists.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Messages;
using Bellalin.Mobile.Services.Support.Products.Converter;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System;
using System.Linq;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Services.Customer.PolicyRetrieval
{
    public class PolicyRetrievalResponseMapper : IRestServiceResponseMapper<JObject, PolicyRetrievalResult>
    {
        private readonly IProductResponseConverter _responseConverter;
        private readonly ICustomerMessagesResponseMapper _messagesResponseMapper;
        private readonly IBasicRepository<Bellalin.Mobile.Models.Customer.Customer> _customerRepository;

        public PolicyRetrievalResponseMapper(IProductResponseConverter responseConverter, ICustomerMessagesResponseMapper messagesResponseMapper,IBasicRepository<Bellalin.Mobile.Models.Customer.Customer> customerRepository)
        {
            _responseConverter = responseConverter;
            _messagesResponseMapper = messagesResponseMapper;
            _customerRepository = customerRepository;
        }

        public ServiceResult<PolicyRetrievalResult> Map(JObject response)
        {
            Throw.IfNull(response, nameof(response));

            var policyResponse = (JObject)response["policy"];
            var product = _responseConverter.Convert(policyResponse);
            MapWorkplace(product);

            IList<Bellalin.Mobile.Models.Customer.Messages.CustomerMessage> messages = null;
            // Messages stay null, not an empty list, when the policy has no Messages member or
            // that member is not an array.
            if (policyResponse["Messages"] is JArray messagesArray)
            {
                messages = _messagesResponseMapper.MapMessagesResponse(messagesArray);
            }

            return new ServiceResult<PolicyRetrievalResult>(new PolicyRetrievalResult(product, messages));
        }

        private void MapWorkplace(Product product)
        {
            // Blocks synchronously on the repository read, since Map itself is not async.
            var customer = _customerRepository.Get<Bellalin.Mobile.Models.Customer.Customer>().GetAwaiter().GetResult();
            // SingleOrDefault matches on arrangement code, so two stored workplaces with the same
            // code would make it throw.
            var workplace = customer?.Workplace?.SingleOrDefault(workplace => workplace?.ArrangementCode == product.Workplace?.ArrangementCode);
            // With no stored customer or no match, the workplace set by the converter is left in
            // place.
            if (workplace is { })
            {
                product.Workplace = workplace;
            }
        }
    }
}
