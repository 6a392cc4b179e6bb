/*
 * Loads the pension product for a policy, its all-time payment breakdown and, for pensions that
 * started over a year ago, a last-twelve-months breakdown and the change in fund value across that
 * year. Initialize must be awaited first: it records the current UTC date and the date twelve
 * months earlier, and the heading properties read both. Each fetch runs only if the previous one
 * succeeded, so a failure leaves later values at their reset defaults. Heading getters throw until
 * a pension product is found, then fill resource format strings.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services.Pension.Model;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
	public class YourPaymentBreakdownOperation : IYourPaymentBreakdownOperation
	{
		/// <summary>
		/// Set by Initialize and read by the heading texts, so headings describe the period used
		/// for the last fetch.
		/// </summary>
		private DateTime _currentDate;
		private DateTime _oneYearAgo;
		private readonly IPensionDetailsDataBehavior _pensionDetailsDataBehavior;
		private readonly IBasicRepository<Models.Customer.Customer> _customerRepository;
		private readonly IDateTimeProvider _dateTimeProvider;
		private readonly IYourPaymentBreakdownResources _breakdownResources;

		public PensionComponent AllTime { get; private set; }

		public PensionComponent LastTwelveMonths { get; private set; }

		public PensionProduct PensionProduct { get; private set; }

		public bool PensionFundMonthlyLoaded { get; private set; }

		public decimal AllTimeFundValue { get; private set; }

		public decimal LastTwelveMonthsFundValue { get; private set; }

		public string AllTimeHeading
		{
			get
			{
				ThrowIfNotInitialized();

				return GetAllTimeHeadingText();
			}
		}

		public string LastTwelveMonthsHeading
		{
			get
			{
				ThrowIfNotInitialized();

				return GetLastTwelveMonthsHeadingText();
			}
		}

		public string LastTwelveMonthsSubheading
		{
			get
			{
				ThrowIfNotInitialized();

				return GetLastTwelveMonthsSubheadingText();
			}
		}

		public YourPaymentBreakdownOperation(IPensionDetailsDataBehavior pensionDetailsDataBehavior, IBasicRepository<Models.Customer.Customer> customerRepository, IDateTimeProvider dateTimeProvider, IYourPaymentBreakdownResources breakdownResources)
		{
			_pensionDetailsDataBehavior = pensionDetailsDataBehavior;
			_customerRepository = customerRepository;
			_dateTimeProvider = dateTimeProvider;
			_breakdownResources = breakdownResources;
		}

		public async Task Initialize(string policyNumber)
		{
			_currentDate = _dateTimeProvider.CurrentDateTimeUtc();
			_oneYearAgo = _currentDate.AddMonths(-12);

			var customer = await _customerRepository.Get<Models.Customer.Customer>();

			PensionProduct = customer.GetProduct(policyNumber) as PensionProduct;
			// Reset on every call so a repeated Initialize cannot keep twelve-month data from an
			// earlier policy.
			LastTwelveMonths = null;
			LastTwelveMonthsFundValue = decimal.Zero;
			PensionFundMonthlyLoaded = false;

			if(PensionProduct?.FundValue != null)
			{
				// get pension components (for all time)
				AllTimeFundValue=PensionProduct.FundValue.Value;
				AllTime = await GetComponents(policyNumber);
				// Twelve-month data is requested only when the all-time fetch succeeded and the
				// product started before the date twelve months back; that breakdown starts on the
				// first day of that month.
				if(AllTime != null && PensionProduct.StartDate < _oneYearAgo)
				{
					// get pension components (for last twelve months)
					LastTwelveMonths = await GetComponents(
						policyNumber,
						new DateTime(_oneYearAgo.Year, _oneYearAgo.Month, 1));
					// Monthly fund values are loaded only after both breakdowns succeed; otherwise
					// PensionFundMonthlyLoaded stays false.
					if(LastTwelveMonths!=null)
					{
						var pensionResult = await _pensionDetailsDataBehavior.LoadFundMonthlyValues(policyNumber);

						if(pensionResult.IsResultAvailable()
							&& pensionResult.ResultData?.Status == PensionResponseStatus.Success
							&& pensionResult.ResultData?.Pension != null)
						{
							var pension = pensionResult.ResultData.Pension;
							PensionFundMonthlyLoaded = pension != null;

							// Entries are matched by month and year only, so the day of the
							// current date does not matter.
							var entryOneYearAgo = pension.MonthlyValueChange.FirstOrDefault(m => m.Month == _oneYearAgo.Month && m.Year == _oneYearAgo.Year);
							var entryCurrent = pension.MonthlyValueChange.FirstOrDefault(m => m.Month == _currentDate.Month && m.Year == _currentDate.Year);

							if(entryOneYearAgo != null && entryCurrent != null)
							{
								// For example, 12,500 now minus 11,000 a year ago gives 1,500; if
								// either month has no entry the value stays zero, which yields the
								// neutral subheading.
								LastTwelveMonthsFundValue = entryCurrent.FundValue - entryOneYearAgo.FundValue;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns null unless the result is available, its status is Success and it carries a
		/// component; a null startTime is passed on unchanged.
		/// </summary>
		private async Task<PensionComponent> GetComponents(string policyNumber, DateTime? startTime = null)
		{
			PensionComponent pensionComponent = null;

			var componentsResult = await _pensionDetailsDataBehavior.GetComponents(policyNumber, startTime);

			if(componentsResult.IsResultAvailable()
				&& componentsResult.ResultData?.Status == PensionResponseStatus.Success
				&& componentsResult.ResultData?.PensionComponent != null)
			{
				pensionComponent = componentsResult.ResultData.PensionComponent;
			}

			return pensionComponent;
		}

		private string GetAllTimeHeadingText()
		{
			int minYearValue = 1;

			var re = string.Empty;

			// For 2 years and 1 month this gives the plural year format with 2, then the singular
			// month format with 1, then the Ago text; under one year the heading format gets an
			// empty string.
			if(PensionProduct?.TimeSaving?.Years >= minYearValue)
			{
				re += string.Format(PensionProduct.TimeSaving.Years == decimal.One
						? _breakdownResources.YearFormat
						: _breakdownResources.YearsFormat,
					PensionProduct.TimeSaving.Years);

				if(PensionProduct.TimeSaving.Months > decimal.Zero)
				{
					re += string.Format(PensionProduct.TimeSaving.Months == decimal.One
							? _breakdownResources.MonthFormat
							: _breakdownResources.MonthsFormat,
						PensionProduct.TimeSaving.Months);
				}

				re += $"{_breakdownResources.Ago}";
			}

			return string.Format(_breakdownResources.AllTimeHeadingFormat, re);
		}

		/// <summary>
		/// The period runs from the month twelve months back to the month before the current one.
		/// </summary>
		private string GetLastTwelveMonthsHeadingText() => string.Format(
			_breakdownResources.LastTwelveMonthsHeadingFormat,
			_oneYearAgo.ToString(_breakdownResources.PensionDateFormat),
			_currentDate.AddMonths(-1).ToString(_breakdownResources.PensionDateFormat));

		/// <summary>
		/// The sign of the twelve-month change picks the subheading; zero, including a change that
		/// was never computed, gives the neutral text.
		/// </summary>
		private string GetLastTwelveMonthsSubheadingText() => LastTwelveMonthsFundValue > decimal.Zero
			? _breakdownResources.LastTwelveMonthsSubheadingPositive
			: LastTwelveMonthsFundValue < decimal.Zero
				? _breakdownResources.LastTwelveMonthsSubheadingNegative
				: _breakdownResources.LastTwelveMonthsSubheadingNeutral;

		/// <summary>
		/// Readiness is judged by PensionProduct alone, so a policy that is not a pension product
		/// keeps every heading getter throwing.
		/// </summary>
		private void ThrowIfNotInitialized()
		{
			if(PensionProduct == null)
			{
				throw new InvalidOperationException(
					"Class is not initialized, please call Initialize(policyNumber) method first.");
			}
		}
	}
}
