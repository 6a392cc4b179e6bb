/*
 * Produces the display rows for a new business quote by looking up a mapper for the quote through
 * the injected factory and letting it build the rows with the principal policy holder. Both
 * arguments must be non-null or Throw raises, and if no mapper matches the quote the caller gets
 * null, not an empty list.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.NewBusinessQuotes;

namespace Bellalin.Mobile.ViewModels.DisplayData.NewBusinessQuotes
{
	public class NewBusinessQuoteDisplayDataBehavior : INewBusinessQuoteDisplayDataBehavior
    	{
    		private readonly INewBusinessQuoteMapperFactory _newBusinessQuoteMapperFactory;
    
    		public NewBusinessQuoteDisplayDataBehavior(INewBusinessQuoteMapperFactory newBusinessQuoteMapperFactory)
    		{
    			_newBusinessQuoteMapperFactory = newBusinessQuoteMapperFactory;
    		}
    
    		public IList<BaseDisplayData> GetQuote(NewBusinessQuote quote, PrincipalPolicyHolder principalPolicyHolder)
    		{
    			Throw.IfNull(quote, nameof(quote));
    			Throw.IfNull(principalPolicyHolder, nameof(principalPolicyHolder));
    
    			IList<BaseDisplayData> displayData = null;
    			var mapper = _newBusinessQuoteMapperFactory.GetMapperForQuote(quote);
    			if (mapper != null)
    			{
    				displayData = mapper.GetDisplayData(quote, principalPolicyHolder);
    			}
    
    			return displayData;
    		}
    	}
}
