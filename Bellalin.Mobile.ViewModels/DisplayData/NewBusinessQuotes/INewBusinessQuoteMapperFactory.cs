/*
 * Declares a factory that chooses an INewBusinessQuoteDisplayDataMapper based on the given new
 * business quote.
 */
using Bellalin.Mobile.Models.NewBusinessQuotes;

namespace Bellalin.Mobile.ViewModels.DisplayData.NewBusinessQuotes
{
    public interface INewBusinessQuoteMapperFactory
    {
        INewBusinessQuoteDisplayDataMapper GetMapperForQuote(NewBusinessQuote newBusinessQuote);
    }
}
