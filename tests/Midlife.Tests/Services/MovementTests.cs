/*
 * Checks the values MovementBuilder derives from two successive locations, the heading change rate
 * and the lateral acceleration, and that the speed and heading Kalman filter keeps a stationary
 * movement stationary.
 */
using System;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Location;
using Bellalin.Mobile.Services.Support.Location.Movement.Builder;
using Bellalin.Mobile.Services.Support.Location.Movement.Filter;
using Xunit;

namespace Midlife.Tests.Services
{
    public class MovementTests
    {
        /// <summary>
        /// Every later location is given as an offset from this fixed start time.
        /// </summary>
        private static readonly DateTimeOffset Start = new DateTimeOffset(2024, 5, 1, 9, 0, 0, TimeSpan.Zero);

        [Fact]
        public void LateralAccelerationIsSpeedTimesTurnRateInRadiansPerSecond()
        {
            var previous = new MovementBuilder().BuildMovement(new Location(Start, 51.5, -0.1, heading: 0, speed: 10));

            // 10 degrees in 2 s is 5 degrees (0.0873 rad) a second; at 10 m/s that is 0.873 m/s².
            var movement = new MovementBuilder().BuildMovement(
                new Location(Start.AddSeconds(2), 51.5002, -0.1, heading: 10, speed: 10), previous);

            // The heading change rate is in degrees per second: (10 − 0) / 2 = 5, compared to six
            // decimal places.
            Assert.Equal(5, movement.HeadingChangeRate.Value, 6);
            Assert.Equal(10 * 5 * Math.PI / 180, movement.LateralAcceleration.Value, 6);
        }

        [Fact]
        public void AStationaryMovementStaysStationaryThroughTheFilter()
        {
            var builder = new MovementBuilder();
            var filter = new SpeedHeadingChangeRateKalmanFilter(new KalmanFilterConfiguration { ProcessNoise = 1, MeasurementNoise = 3 });
            var previous = builder.BuildMovement(new Location(Start, 51.5, -0.1, heading: 90, speed: 0));

            // One second later the position is the same, with speed 0 and heading 90, so nothing
            // moved between the two locations.
            var stationary = builder.BuildMovement(new Location(Start.AddSeconds(1), 51.5, -0.1, heading: 90, speed: 0), previous);
            var filtered = filter.Apply(stationary);

            Assert.True(stationary.IsStationary);
            // The filter's output must keep the stationary flag that the builder set.
            Assert.True(filtered.IsStationary);
        }
    }
}
