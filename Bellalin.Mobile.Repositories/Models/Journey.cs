/*
 * Stored journey summary keyed by a string Id, with start and end times, distance, duration and an
 * overall score. Events, Points and ComponentScores are marked Ignore, so sqlite-net does not
 * store them as columns and a read does not fill them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.MyDrive;
using Newtonsoft.Json;
using SQLite;

namespace Bellalin.Mobile.Repositories.Models
{
    [ExcludeFromCodeCoverage]
    public class Journey
    {
        [PrimaryKey]
        public string Id { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public double Distance { get; set; }

        public TimeSpan Duration { get; set; }

        public int OverallScore { get; set; }
        
        [Ignore]
        public IList<Event> Events { get; set; }

        [Ignore]
        public IList<Point> Points { get; set; }

        [Ignore]
        public JourneyComponentScores ComponentScores { get; set; }
    }
}
