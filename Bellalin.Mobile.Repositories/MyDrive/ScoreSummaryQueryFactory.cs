/*
 * Builds a filter expression that matches score summaries lying wholly inside a date range, with
 * both bounds inclusive; for example, a summary ending exactly on the range's end date matches.
 */
using System;
using Bellalin.Mobile.Repositories.Models;
using System.Linq.Expressions;
using Bellalin.Mobile.Application.Support.Date;

namespace Bellalin.Mobile.Repositories.MyDrive 
{
    public class ScoreSummaryQueryFactory : IScoreSummaryQueryFactory
    {
        public Expression<Func<ScoreSummary, bool>> GetScoreSummariesByDate(DateRange dateRange){
			return scoreSummary => scoreSummary.StartDate >= dateRange.StartDate && scoreSummary.EndDate <= dateRange.EndDate;
		}
    }
}
