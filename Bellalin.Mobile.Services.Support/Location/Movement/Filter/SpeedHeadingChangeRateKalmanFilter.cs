/*
 * Smooths the speed and heading change rate of successive movements with two independent
 * one-dimensional Kalman filters and leaves every other field of the movement as built. Each
 * filter is seeded by the first usable measurement. After that, it predicts by growing its error
 * covariance with process noise scaled by the seconds since the previous movement, then blends in
 * the new measurement by the Kalman gain. Both filters share the configured process and
 * measurement noise. State persists across calls, so one instance must see movements in time
 * order.
 */
using System;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Location;

namespace Bellalin.Mobile.Services.Support.Location.Movement.Filter
{
    public class SpeedHeadingChangeRateKalmanFilter : IMovementFilter
    {
        private KalmanState _speedKalmanState;
        private KalmanState _headingChangeRateKalmanState;
        /// <summary>
        /// Timestamp of the last movement passed to Apply, filtered or not; its default value marks
        /// that no movement has been seen yet.
        /// </summary>
        private DateTimeOffset _previousMovementTimestamp;

        /// <summary>
        /// Seconds assumed for the interval before any previous timestamp exists.
        /// </summary>
        private const double DefaultTimeDelta = 1;

        private readonly KalmanFilterConfiguration _filterConfiguration;

        public SpeedHeadingChangeRateKalmanFilter(KalmanFilterConfiguration filterConfiguration)
        {
            _filterConfiguration = filterConfiguration;
        }

        public Models.Location.Movement Apply(Models.Location.Movement movement)
        {
            Models.Location.Movement filteredMovement;

            // Movements at 0,0, or missing speed or heading change rate, pass through unchanged
            // and leave both filters untouched.
            if (movement.Latitude.AboutEqual(0, 0.0000000001) && movement.Longitude.AboutEqual(0, 0.0000000001) ||
                !movement.Speed.HasValue || !movement.HeadingChangeRate.HasValue)
            {
                filteredMovement = movement;
            }
            else
            {
                // Seconds since the previous movement, counting one that passed through
                // unfiltered.
                var timeDelta = _previousMovementTimestamp != default(DateTimeOffset)
                    ? movement.Timestamp.Subtract(_previousMovementTimestamp).TotalSeconds
                    : DefaultTimeDelta;

                // The first usable movement only seeds the estimate with its own measurement, so
                // its output equals its input for these two values.
                if (_speedKalmanState == null)
                {
                    GenerateInitialSpeedKalmanState(movement);
                }
                else
                {
                    UpdateSpeedKalmanState(movement, timeDelta);
                }

                if (_headingChangeRateKalmanState == null)
                {
                    GenerateInitialHeadingChangeRateKalmanState(movement);
                }
                else
                {
                    UpdateHeadingChangeRateKalmanState(movement, timeDelta);
                }

                filteredMovement = new Models.Location.Movement(movement.Timestamp, movement.Latitude,
                    movement.Longitude,
                    movement.Accuracy, movement.Heading, _speedKalmanState.EstimatedState, movement.Distance,
                    movement.Duration,
                    _headingChangeRateKalmanState.EstimatedState, movement.LinearAcceleration,
                    movement.LateralAcceleration, movement.IsStationary);
            }

            // Recorded for every movement, pass-throughs included, so the next delta is measured
            // from whichever movement came last.
            _previousMovementTimestamp = filteredMovement.Timestamp;

            return filteredMovement;
        }

        /// <summary>
        /// EstimationErrorCovariance stays at its default of 0 and KalmanGain stays unset until the
        /// first update.
        /// </summary>
        private void GenerateInitialSpeedKalmanState(Models.Location.Movement movement)
        {
            _speedKalmanState = new KalmanState
            {
                ProcessErrorCovariance = _filterConfiguration.ProcessNoise,
                MeasurementErrorCovariance = _filterConfiguration.MeasurementNoise,
                EstimatedState = movement.Speed.Value
            };
        }

        /// <summary>
        /// Worked example with ProcessNoise 1, MeasurementNoise 4, timeDelta 1 and a starting
        /// covariance of 0: the covariance becomes 1 and the gain 1/(1+4) = 0.2, so an estimate of
        /// 10 with a measured 15 moves to 11, and the covariance drops to 0.8.
        /// </summary>
        private void UpdateSpeedKalmanState(Models.Location.Movement movement, double timeDelta)
        {
            _speedKalmanState.EstimationErrorCovariance +=
                _speedKalmanState.ProcessErrorCovariance * timeDelta;

            _speedKalmanState.KalmanGain =
                _speedKalmanState.EstimationErrorCovariance /
                (_speedKalmanState.EstimationErrorCovariance + _speedKalmanState.MeasurementErrorCovariance);

            _speedKalmanState.EstimatedState +=
                _speedKalmanState.KalmanGain * (movement.Speed.Value - _speedKalmanState.EstimatedState);

            _speedKalmanState.EstimationErrorCovariance =
                (1 - _speedKalmanState.KalmanGain) * _speedKalmanState.EstimationErrorCovariance;
        }

        private void GenerateInitialHeadingChangeRateKalmanState(Models.Location.Movement movement)
        {
            _headingChangeRateKalmanState = new KalmanState
            {
                ProcessErrorCovariance = _filterConfiguration.ProcessNoise,
                MeasurementErrorCovariance = _filterConfiguration.MeasurementNoise,
                EstimatedState = movement.HeadingChangeRate.Value
            };
        }

        /// <summary>
        /// Same predict-and-correct steps as the speed filter, applied to the heading change rate;
        /// the two states never mix.
        /// </summary>
        private void UpdateHeadingChangeRateKalmanState(Models.Location.Movement movement, double timeDelta)
        {
            _headingChangeRateKalmanState.EstimationErrorCovariance +=
                _headingChangeRateKalmanState.ProcessErrorCovariance * timeDelta;

            _headingChangeRateKalmanState.KalmanGain =
                _headingChangeRateKalmanState.EstimationErrorCovariance /
                (_headingChangeRateKalmanState.EstimationErrorCovariance +
                 _headingChangeRateKalmanState.MeasurementErrorCovariance);

            _headingChangeRateKalmanState.EstimatedState +=
                _headingChangeRateKalmanState.KalmanGain *
                (movement.HeadingChangeRate.Value - _headingChangeRateKalmanState.EstimatedState);

            _headingChangeRateKalmanState.EstimationErrorCovariance =
                (1 - _headingChangeRateKalmanState.KalmanGain) *
                _headingChangeRateKalmanState.EstimationErrorCovariance;
        }

        /// <summary>
        /// Per-quantity filter state: noise settings fixed at creation, plus the running
        /// covariance, gain and estimate.
        /// </summary>
        private class KalmanState
        {
            public double ProcessErrorCovariance { get; set; }

            public double MeasurementErrorCovariance { get; set; }

            public double EstimationErrorCovariance { get; set; }

            public double KalmanGain { get; set; }

            public double EstimatedState { get; set; }
        }
    }
}
