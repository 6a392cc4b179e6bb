/*
 * Tags views as app-state changes, and only at the Shown stage. The name comes from an
 * AnalyticsNameAttribute on the view-model type, found by simple name among the app core
 * assembly's types. If there is no such name, it falls back to a navigation-data entry. The name
 * is then lowercased and spaces become hyphens, so "My Policies" becomes "my-policies". The
 * event's own analytics context is passed through.
 */
using System.Linq;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Models.Events;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class ViewLifeCycleAnalyticsInterpreter : BaseAnalyticsInterpreter<ViewLifeCycleEvent>
    {
        private const char Space = ' ';
        private const char Hyphen = '-';

        private readonly IAssemblyLoader _assemblyLoader;
        private readonly ITypeInspector _typeInspector;

        public ViewLifeCycleAnalyticsInterpreter(IAssemblyLoader assemblyLoader, ITypeInspector typeInspector)
        {
            _assemblyLoader = assemblyLoader;
            _typeInspector = typeInspector;
        }

        protected override bool CanInterpretEvent(ViewLifeCycleEvent toInterpret) => toInterpret.ViewLifeCycleStage == ViewLifeCycleStage.Shown;

        protected override AnalyticsTag InterpretEvent(ViewLifeCycleEvent toInterpret)
        {
            // The attribute name wins. The navigation-data lookup runs only when it returns null.
            var tagName = GetTagNameFromAttribute(toInterpret.ViewModelName) ?? GetTagNameFromNavigationData(toInterpret);

            return new AnalyticsTag
            {
                Name = tagName.ToLowerInvariant().Replace(Space, Hyphen),
                Type = AnalyticsTagType.AppStateChange,
                Context = toInterpret.AnalyticsContext
            };
        }

        private string GetTagNameFromAttribute(string viewModelName)
        {
            string tagName = null;

            // Matches on the simple type name only, so the first type with that name wins
            // regardless of namespace. The assembly's types are scanned for every event.
            var viewModelType = _assemblyLoader.LoadAppCoreProject().DefinedTypes
                .FirstOrDefault(typ => typ.Name == viewModelName);

            if (viewModelType != null)
            {
                var nameAttribute = _typeInspector.GetAttribute<AnalyticsNameAttribute>(viewModelType);
                if (nameAttribute != null)
                {
                    tagName = nameAttribute.Name;
                }
            }

            return tagName;
        }

        private string GetTagNameFromNavigationData(ViewLifeCycleEvent viewLifeCycleEvent)
        {
            // Stays empty when navigation data is null; a present but failed lookup sets it to
            // null, which is returned as empty.
            string tagName = string.Empty;

            // The key is this literal string. No constant is used.
            viewLifeCycleEvent.NavigationData?.TryGetValue("AnalyticsNameNavigationDataKey", out tagName);

            return tagName ?? string.Empty;
        }
    }
}
