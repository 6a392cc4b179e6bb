using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.ViewModels.Support.Products;
using Bellalin.Mobile.ViewModels.Support.Products.Cards;

namespace Bellalin.Mobile.ViewModels.Support.Details
{
    /// <summary>
    /// Generic class that converts a given product into a ProductDisplayData.
    /// </summary>
    /// <typeparam name="TProduct">product instance to be converted</typeparam>
    /// <typeparam name="TDisplayData">display data instance that the given product is converted into</typeparam>
    public class ProductDisplayDataConverter<TProduct, TDisplayData> : IProductDisplayDataConverter<TProduct,TDisplayData> where TProduct : Product where TDisplayData:ProductDisplayData, new()
    {
        /// <summary>
        /// The validator decides the data state, and that state controls which of the optional
        /// display steps are run.
        /// </summary>
        private readonly IProductDataValidator<TProduct> _productDataValidator;

        /// <summary>
        /// Data state of the converted product.
        /// </summary>
        protected ProductDataState DataState { get; private set; }

        /// <summary>
        /// Constructor for the generic class.
        /// </summary>
        /// <param name="productDataValidator">Validator for specific product type</param>
        public ProductDisplayDataConverter(IProductDataValidator<TProduct> productDataValidator)
        {
            _productDataValidator = productDataValidator;
        }

        /// <summary>
        /// Generate card display data.
        /// This method is used by the converters whose card display data is inherited in details views as well.
        /// </summary>
        /// <param name="product">The product to be converted</param>
        /// <returns>The card display object to be generated</returns>
        /// <exception cref="ArgumentNullException">When the given product is null</exception>
        public TDisplayData GetCardDisplayData(TProduct product)
        {
            Throw.IfNull(product, nameof(product));

            // DataState is stored on the instance before the hook methods run, so overrides can
            // read it. Because it is instance state, running conversions at the same time on one
            // converter can overwrite it partway through.
            DataState = _productDataValidator.GetDataState(product);

            var displayData = new TDisplayData();

            // The common data, meaning the state and policy number, is always filled in, even when
            // the product is still loading or its data is insufficient.
            AddCommonDisplayData(product, displayData);

            // Card-specific data is added only when the validator reports Sufficient. For Loading
            // and Insufficient the display data holds only the common fields.
            if (DataState == ProductDataState.Sufficient)
            {
                AddAdditionalCardDisplayData(product, displayData);
            }

            return displayData;
        }

        /// <summary>
        /// Generate details display data.
        /// </summary>
        /// <param name="product">The product to be converted</param>
        /// <returns>The details display object to be generated</returns>
        public TDisplayData GetDetailsDisplayData(TProduct product)
        {
            // Details data builds on top of the card data, so the card hooks always run first and
            // the details hooks can depend on what they filled in.
            var displayData = GetCardDisplayData(product);

            // This checks displayData.State, which AddCommonDisplayData copies from DataState. An
            // override that changes State here also changes whether the details data is added.
            if (displayData.State == ProductDataState.Sufficient)
            {
                AddAdditionalDetailsDisplayData(product, displayData);
            }

            return displayData;
        }

        /// <summary>
        /// Adds the properties common to all details views (policy number and state) to the display data.
        /// </summary>
        /// <param name="product">The product to be converted</param>
        /// <param name="displayData">The display data to add the additional properties to</param>
        protected virtual void AddCommonDisplayData(TProduct product, TDisplayData displayData)
        {
            displayData.State = DataState;
            // product.PolicyNumber is passed through without a check, so a null number gives an
            // item with a null ValueOne.
            displayData.PolicyNumber = CreateProductDisplayDataItem(ProductCardStrings.TitlePolicyNumber, product.PolicyNumber);
        }

        /// <summary>
        /// Adds card specific display data to the given display data instance.
        /// </summary>
        /// <param name="product">The product to be converted</param>
        /// <param name="displayData">The generic type derived from ProductDisplayData</param>
        protected virtual void AddAdditionalCardDisplayData(TProduct product, TDisplayData displayData)
        {
        }

        /// <summary>
        /// Adds details specific display data to the given display data instance.
        /// </summary>
        /// <param name="product">The product to be converted</param>
        /// <param name="displayData">The generic type derived from ProductDisplayData</param>
        protected virtual void AddAdditionalDetailsDisplayData(TProduct product, TDisplayData displayData)
        {
        }

        /// <summary>
        /// Create a basic product item for display data.
        /// </summary>
        /// <param name="titleOne">Title to set</param>
        /// <param name="valueOne">Value to set</param>
        /// <param name="titleTwo">Second title</param>
        /// <param name="valueTwo">Second value</param>
        /// <returns>instance of ProductDisplayDataItem</returns>
        protected ProductDisplayDataItem CreateProductDisplayDataItem(
            string titleOne,
            string valueOne,
            string titleTwo = null,
            string valueTwo = null)
        {
            return new ProductDisplayDataItem(titleOne, valueOne, titleTwo, valueTwo);
        }
    }
}
