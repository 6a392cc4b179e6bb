/*
 * Builds a filter expression that matches journeys lying wholly inside a date range: started on or
 * after its start and ended on or before its end, with both bounds inclusive.
 */
using System;
using Bellalin.Mobile.Repositories.Models;
using System.Linq.Expressions;
using Bellalin.Mobile.Application.Support.Date;

namespace Bellalin.Mobile.Repositories.MyDrive
{
	public class JourneyQueryFactory : IJourneyQueryFactory
	{
		public Expression<Func<Journey, bool>> GetJourneysByDate(DateRange dateRange){
			return journey => journey.StartDate >= dateRange.StartDate && journey.EndDate <= dateRange.EndDate;
		}
	}
}
