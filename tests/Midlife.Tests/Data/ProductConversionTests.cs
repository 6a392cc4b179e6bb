/*
 * Resolves IProductResponseConverter from a fully built data container and converts raw JSON
 * objects into product models. A pension response becomes a PensionProduct with its typed values.
 * Values that cannot be read fall back to defaults rather than making the conversion fail.
 */
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Services.Support.Products.Converter;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Midlife.Tests.Data
{
    public class ProductConversionTests
    {
        private static IProductResponseConverter CreateConverter() =>
            DataTestHost.CreateContainer(DataTestHost.NewDatabasePath()).Resolve<IProductResponseConverter>();

        [Fact]
        public void PensionFromTheServerBecomesAPensionProductWithItsValues()
        {
            var product = CreateConverter().Convert(JObject.Parse(
                "{\"ProductType\":\"Pension\",\"IsLoaded\":true,\"DisplayName\":\"My pension\",\"PolicyNumber\":\"P1\"," +
                "\"PensionProvider\":\"MyMoney\",\"FundValue\":1234.5,\"RetirementAge\":67}"));

            var pension = Assert.IsType<PensionProduct>(product);
            // The response's IsLoaded flag shows up as IsSynchronized.
            Assert.True(pension.IsSynchronized);
            Assert.Equal("My pension", pension.DisplayName);
            Assert.Equal("P1", pension.PolicyNumber);
            Assert.Equal(1234.5m, pension.FundValue);
            Assert.Equal(67, pension.RetirementAge);
        }

        [Fact]
        public void UnreadableValuesFallBackInsteadOfFailingTheProduct()
        {
            var product = CreateConverter().Convert(JObject.Parse(
                "{\"ProductType\":\"Pension\",\"FundValue\":\"not a number\",\"RetirementAge\":null}"));

            var pension = Assert.IsType<PensionProduct>(product);
            // A FundValue that is not a number becomes null, and a null RetirementAge becomes 0.
            Assert.Null(pension.FundValue);
            Assert.Equal(0, pension.RetirementAge);
        }
    }
}
