using System;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Products.Converter;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Customer.GroupAccountRetrieval
{
    /// <summary>
    /// A <see cref="IRestServiceResponseMapper{TSource, TDestination}"/> implementation which maps between <see cref="JObject"/> and <see cref="GroupAccountRetrievalResult"/>.
    /// </summary>
    public class GroupAccountResponseMapper : IRestServiceResponseMapper<JObject, GroupAccountRetrievalResult>
    {
        private readonly IGroupAccountResponseConverter _groupAccountResponseConverter;

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupAccountResponseMapper"/> class.
        /// </summary>
        /// <param name="groupAccountResponseConverter">The converter implementation used to convert the <see cref="JObject"/> response into the <see cref="GroupAccountRetrievalResult"/> content.</param>
        public GroupAccountResponseMapper(IGroupAccountResponseConverter groupAccountResponseConverter)
        {
            _groupAccountResponseConverter = groupAccountResponseConverter;
        }

        ///<inheritdoc/>
        /// <exception cref="ArgumentNullException">The response object cannot be null.</exception>
        public ServiceResult<GroupAccountRetrievalResult> Map(JObject response)
        {
            // A null response is rejected up front, so the converter is never called with null.
            Bellalin.Mobile.Application.Support.Error.Exception.Throw.IfNull(response, nameof(response));
            // The converter returns a key and value pair. Key is the group account and Value is
            // its product list, and both are passed through to the result unchanged.
            var groupAccountAndProducts = _groupAccountResponseConverter.Convert(response);
            return new ServiceResult<GroupAccountRetrievalResult>(new GroupAccountRetrievalResult(groupAccountAndProducts.Key, groupAccountAndProducts.Value));
        }
    }
}
