/*
 * Immutable trip score: one overall double plus a dictionary mapping each SubScoreType to its
 * score.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class MyDriveTripScores
    {
        public double Overall { get; }
        /// <summary>
        /// The dictionary is stored by reference and stays mutable; a key that is absent means that
        /// sub-score was not supplied.
        /// </summary>
        public IDictionary<SubScoreType, double> SubScores { get; }

        public MyDriveTripScores(double overall, IDictionary<SubScoreType, double> subScores)
        {
            Overall = overall;
            SubScores = subScores;
        }
    }
}
