/*
 * Turns a quote journey report response into a QuoteJourneyRetrievalResult by building a
 * QuoteJourneyReport from its overall status and its list of product JSON objects. Each product
 * object is read by fixed keys. The id and status are read directly, the demands go through the
 * demand converter, the quote result goes through the quote result converter, and command names go
 * through a local conversion. Map always wraps the report as a successful ServiceResult, and any
 * exception raised while parsing propagates out of Map.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Quotes;
using Bellalin.Mobile.Models.Quotes.Demands;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Quote.Models;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Quote.Converter
{
	public class JourneyRetrievalResponseMapper : IRestServiceResponseMapper<QuoteJourneyReportResponse, QuoteJourneyRetrievalResult>
	{
		private const string JsonKeyProductId = "productId";
		private const string JsonKeyProductStatus = "status";
		private const string JsonKeyProductDemands = "demands";
		private const string JsonKeyProductCommands = "commands";
		private const string JsonKeyProductQuote = "quoteResult";

		private readonly IJourneyProductDemandConverter _productDemandConverter;
		private readonly IJourneyQuoteResultConverter _quoteResultConverter;

		public JourneyRetrievalResponseMapper(IJourneyProductDemandConverter productDemandConverter, IJourneyQuoteResultConverter quoteResultConverter)
		{
			this._productDemandConverter = productDemandConverter;
			this._quoteResultConverter = quoteResultConverter;
		}

		public ServiceResult<QuoteJourneyRetrievalResult> Map(QuoteJourneyReportResponse response)
		{
			Throw.IfNull(response, "response");
			QuoteJourneyReport journeyReport = this.GetJourneyReport(response);
			QuoteJourneyRetrievalResult retrievalResult = new QuoteJourneyRetrievalResult(journeyReport);

			return new ServiceResult<QuoteJourneyRetrievalResult>(retrievalResult);
		}

		private QuoteJourneyReport GetJourneyReport(QuoteJourneyReportResponse reportResponse)
		{
			IList<QuoteJourneyProductReport> productReports = this.GetJourneyProductReports(reportResponse.Products);
			// Idle is passed to ConvertToEnum as the fallback for the overall status string, and
			// each product's status uses the same fallback.
			QuoteJourneyRemoteStatus status = reportResponse.Status.ConvertToEnum(QuoteJourneyRemoteStatus.Idle);

			return new QuoteJourneyReport(status, productReports);
		}

		private IList<QuoteJourneyProductReport> GetJourneyProductReports(IList<JObject> productReportsJson)
		{
			List<QuoteJourneyProductReport> productReports = new List<QuoteJourneyProductReport>();

			// Products keep the order of the JSON array, with one report per object, and an empty
			// list gives an empty report list.
			foreach(JObject productReportJson in productReportsJson)
			{
				// The JObject indexer returns null for a missing key, so each of these keys must
				// be present for the ToObject call that follows it to succeed.
				string productId = productReportJson[JsonKeyProductId].ToObject<string>();
				QuoteJourneyRemoteStatus status = productReportJson[JsonKeyProductStatus].ToObject<string>().ConvertToEnum(QuoteJourneyRemoteStatus.Idle);
				IList<QuoteJourneyProductDemand> demands = this._productDemandConverter.Convert(productReportJson[JsonKeyProductDemands].ToObject<IList<JObject>>());
				IList<QuoteJourneyProductCommandType> commands = this.GetJourneyProductCommands(productReportJson[JsonKeyProductCommands].ToObject<IList<string>>());
				QuoteJourneyResult quoteResult = this._quoteResultConverter.Convert(productReportJson[JsonKeyProductQuote].ToObject<JObject>());

				productReports.Add(new QuoteJourneyProductReport(productId, status, demands, commands, quoteResult));
			}

			return productReports;
		}

		private IList<QuoteJourneyProductCommandType> GetJourneyProductCommands(IList<string> productCommandsFromJson)
		{
			List<QuoteJourneyProductCommandType> productCommands = new List<QuoteJourneyProductCommandType>();

			foreach(string productCommandFromJson in productCommandsFromJson)
			{
				// DoNothing is the fallback passed for each command name. The output holds one
				// entry per input string, so its length and order match the JSON array.
				QuoteJourneyProductCommandType productCommand = productCommandFromJson.ConvertToEnum(QuoteJourneyProductCommandType.DoNothing);

				productCommands.Add(productCommand);
			}

			return productCommands;
		}
	}
}
