/*
 * Header display data for a motor policy. It holds the display name, policy number, vehicle
 * registration, annual premium and automatic renewal text as ready-made strings, plus optional
 * timeline and renewal notification view models. Its priority is the medium default inherited from
 * the base class.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public sealed class BellalinOnlineMotorHeaderDisplayData : BaseDisplayData
    {
        /// <summary>
        /// IsRequired marks each property as one that a data contract serializer expects to find
        /// when reading.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string DisplayName { get; set; }

        [DataMember(IsRequired = true)]
        public string PolicyNumber { get; set; }

        [DataMember(IsRequired = true)]
        public string VehicleRegistration { get; set; }

        [DataMember(IsRequired = true)]
        public string TotalAnnualPremium { get; set; }

        [DataMember(IsRequired = true)]
        public string AutomaticRenewal { get; set; }

        [DataMember(IsRequired = true)]
        public ElementTimelineViewModel TimelineView { get; set; }

        [DataMember(IsRequired = true)]
        public ElementContextualNotificationViewModel RenewalNotificationViewModel { get; set; }

        /// <summary>
        /// Each argument is stored unchanged; the two view model arguments default to null, so
        /// callers with no timeline or renewal notice can leave them out.
        /// </summary>
        public BellalinOnlineMotorHeaderDisplayData(string displayName, string policyNumber, string vehicleRegistration, string totalAnnualPremium, string automaticRenewal,
            ElementTimelineViewModel timelineView = null, ElementContextualNotificationViewModel renewalNotificationViewModel = null)
        {
            DisplayName = displayName;
            PolicyNumber = policyNumber;
            VehicleRegistration = vehicleRegistration;
            TotalAnnualPremium = totalAnnualPremium;
            AutomaticRenewal = automaticRenewal;
            TimelineView = timelineView;
            RenewalNotificationViewModel = renewalNotificationViewModel;
        }
    }
}
