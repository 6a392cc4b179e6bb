/*
 * Converts one Json.NET object into a Product model.
 */
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Converter
{
    public interface IProductResponseConverter
    {
        Product Convert(JObject jsonObject);
    }
}
