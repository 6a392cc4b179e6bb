/*
 * Reads a Json.NET object into a group account paired with a list of products.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Converter
{
    public interface IGroupAccountResponseConverter
    {
        KeyValuePair<GroupAccount, IList<Product>> Convert(JObject jsonObject);
    }
}
