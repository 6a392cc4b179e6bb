/*
 * Holds the fixed values for a quote summary header row: an icon name, header text, payment
 * frequency, premium and a call to action, all stored as given in the constructor with no checks.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.DisplayData.NewBusinessQuotes
{
	[ExcludeFromCodeCoverage]
    public sealed class NewBusinessQuoteSummaryHeaderDisplayData : BaseDisplayData
	{
		public string IconName { get; }

		public string Header { get; }

		public string Frequency { get; }

		public string Premium { get; }

		/// <summary>
		/// Item1 carries the label text and Item2 the async command paired with it.
		/// </summary>
		public Tuple<string, IAsyncCommand> CallToAction { get; }

		public NewBusinessQuoteSummaryHeaderDisplayData(
			string iconName,
			string header,
			string frequency,
			string premium,
			Tuple<string, IAsyncCommand> callToAction)
		{
			IconName = iconName;
			Header = header;
			Frequency = frequency;
			Premium = premium;
			CallToAction = callToAction;
		}
	}
}
