/*
 * Describes a view model reaching a lifecycle stage, with its navigation data and optional tab,
 * parent, navigation kind and analytics context. Only the name, navigation data and stage are
 * required arguments, and every property is read-only after construction.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class ViewLifeCycleEvent
    {
        public string ViewModelName { get; }

        public string ParentViewModelName { get; }

        /// <summary>
        /// Stored as given; the constructor accepts null here without checking.
        /// </summary>
        public IDictionary<string, string> NavigationData { get; }

        public ViewLifeCycleStage ViewLifeCycleStage { get; }

        public string TabName { get; }

        public bool IsTabbedViewModel { get; }

        public ViewNavigationType InitialNavigation { get; }

        public IDictionary<string, object> AnalyticsContext { get; }

        /// <summary>
        /// Optional arguments default to null, false or ViewNavigationType.Unknown. A call with
        /// only the three required arguments therefore gives an untabbed event with no tab name,
        /// parent or analytics context.
        /// </summary>
        public ViewLifeCycleEvent(
            string viewModelName,
            IDictionary<string, string> navigationData,
            ViewLifeCycleStage viewLifeCycleStage,
            string tabName = null,
            bool isTabbedViewModel = false,
            ViewNavigationType initialNavigation = ViewNavigationType.Unknown,
            string parentViewModelName = null,
            IDictionary<string, object> analyticsContext = null)
        {
            ViewModelName = viewModelName;
            NavigationData = navigationData;
            ViewLifeCycleStage = viewLifeCycleStage;
            TabName = tabName;
            IsTabbedViewModel = isTabbedViewModel;
            InitialNavigation = initialNavigation;
            ParentViewModelName = parentViewModelName;
            AnalyticsContext = analyticsContext;
        }
    }
}
