using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    /// <summary>
    /// Settings of the driving-score feature: whether trip data is synced and the periods and
    /// milestones its summaries use.
    /// </summary>
    [DataContract]
    public class MyDriveConfiguration
    {
        [DataMember]
        public bool DataSyncEnabled { get; set; }

        [DataMember]
        public int MilestoneDays { get; set; }

        [DataMember]
        public int OverallScoreDays { get; set; }

        [DataMember]
        public int InsightPeriodHours { get; set; }

        [DataMember]
        public int MilestoneMiles { get; set; }
    }
}
