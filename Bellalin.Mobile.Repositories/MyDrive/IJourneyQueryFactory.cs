/*
 * Supplies an expression predicate over stored Journey records, built from a DateRange, for a
 * repository read by predicate.
 */
using System;
using System.Linq.Expressions;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Repositories.MyDrive
{
    public interface IJourneyQueryFactory
    {
        Expression<Func<Journey, bool>> GetJourneysByDate(DateRange dateRange);
    }
}
