/*
 * Builds the overview driving assessment for the current customer by picking a start date, summing
 * the distance of trips driven between that date and now, and deriving how many days have been
 * completed. The customer comes from the repository and supplies the current UTC time and the
 * MyDrive value-added service start date. The first online motor product supplies the renewal
 * date. Trips come from the MyDrive data component when data sync is enabled, otherwise from
 * locally generated data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.MyDrive;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.MyDrive;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Products.BellalinOnline;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    using Customer = Bellalin.Mobile.Models.Customer.Customer;
    [ExcludeFromCodeCoverage]
    public class DrivingAssessmentDataComposer : IDrivingAssessmentDataComposer
    {
        /// <summary>
        /// Matched exactly against each value-added service name to find the MyDrive start date.
        /// </summary>
        private const string MyDrive = "MyDrive";
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly MyDriveConfiguration _myDriveConfig;
        private readonly IMyDriveDataComponent _myDriveDataComponent;
        
        public DrivingAssessmentDataComposer(IBasicRepository<Customer> customerRepository, IMyDriveDataComponent myDriveDataComponent,
            MyDriveConfiguration myDriveConfig)
        {
            _customerRepository = customerRepository;
            _myDriveDataComponent = myDriveDataComponent;
            _myDriveConfig = myDriveConfig;
        }

        public async Task<OverviewDrivingJourneyAssessment> GetDrivingAssessment(CancellationToken cancellationToken)
        {
            var totalMilesCompleted = 0D;
            var totalDaysCompleted = 0D;
            var customer = await _customerRepository.Get<Customer>();
            var motorOnlineProduct = customer.Products.OfType<BellalinOnlineMotorProduct>().FirstOrDefault();
            var currentDate = customer.CurrentUtcDateTime;

            DateTime? valueAddedServiceStartDate = customer.ValueAddedServices.FirstOrDefault(v => v.Name == MyDrive)?.StartDate;
            var renewalDate = motorOnlineProduct?.RenewalDate;
            
            // Both dates are required, because the GetDateTime and .Value calls below rely on them
            // being present.
            Throw.IfNull(valueAddedServiceStartDate, nameof(valueAddedServiceStartDate));
            Throw.IfNull(renewalDate, nameof(renewalDate));

            var renewalDateDaysTillCurrentDate = Math.Abs((renewalDate.GetDateTime() - currentDate).TotalDays);
            var valueAddedServiceStartDateDaysTillCurrentDate =
                Math.Abs((valueAddedServiceStartDate.GetDateTime() - currentDate).TotalDays);
            
            // Picks whichever of the two dates lies closer to now, ignoring direction, and a tie
            // picks the renewal date. For example, a renewal 200 days ahead and a service start 10
            // days ago give the service start date.
            var mostRecentDate = renewalDateDaysTillCurrentDate > valueAddedServiceStartDateDaysTillCurrentDate ? valueAddedServiceStartDate.Value : renewalDate.Value;

            IList<MyDriveTrip> trips;
            if (_myDriveConfig.DataSyncEnabled)
            {
                trips = await _myDriveDataComponent.GetTrips(cancellationToken);
            }
            else
            {
                trips = new Bellalin.Mobile.Components.MyDrive.MyDriveTripDataGenerator().GetTrips();
            }
                
            // Only trips started on or after the chosen start date and no later than now are
            // counted, and their distances are summed.
            if (trips.Count > 0)
                totalMilesCompleted +=
                    (from singleTrip in trips
                        let daysFromDateStartedCompleted = (singleTrip.DateStarted - mostRecentDate).TotalDays
                        let daysFromCurrentDateCompleted = (singleTrip.DateStarted - currentDate).TotalDays
                        where daysFromDateStartedCompleted >= 0 && daysFromCurrentDateCompleted <= 0
                        select singleTrip.Distance)
                    .Sum();
            
            // Days are counted only when some distance was driven, so having no trips in range
            // leaves zero days.
            if (totalMilesCompleted != 0)
            {                
                var dateCheck = Math.Abs((mostRecentDate - currentDate).TotalDays);
                // Days since the start date, capped at MilestoneDays. With 30 milestone days, 45.6
                // days gives 30, and 12.7 days gives 12 after the int cast in the return.
                totalDaysCompleted = dateCheck >= _myDriveConfig.MilestoneDays ? _myDriveConfig.MilestoneDays
                    : (dateCheck > 0 ? dateCheck : 0);
            }

            return new OverviewDrivingJourneyAssessment
            {
                DrivingAssessment = new DrivingAssessment
                {
                    Distance = totalMilesCompleted,
                    StartDate = mostRecentDate
                },
                TotalDaysCompleted = (int)totalDaysCompleted
            };
        }
    }
}
