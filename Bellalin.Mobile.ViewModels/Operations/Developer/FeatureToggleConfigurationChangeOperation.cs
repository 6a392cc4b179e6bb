/*
 * Builds a switch form for the boolean properties of one feature-toggle object held inside an app
 * configuration, and writes the edited object back on save. Each subclass supplies an expression
 * that picks the toggle object out of TAppConfig. CreateElements must run first: it resolves that
 * property, reads the toggle object and lists its properties, and stores all three in fields.
 * FeatureToggled changes those stored toggles in place, and SaveToggles assigns the whole object
 * back onto the app configuration.
 */
namespace Bellalin.Mobile.ViewModels.Operations.Developer
{
    using Bellalin.Mobile.Application.Support.Async.Command;
    using Bellalin.Mobile.Application.Support.Reflection;
    using Bellalin.Mobile.Behaviors.Developer;
    using Bellalin.Mobile.Presentation.Details.ViewModels;
    using Bellalin.Mobile.Presentation.Elements;
    using Bellalin.Mobile.Presentation.Popup;
    using Bellalin.Mobile.Presentation.Popup.ViewModels;
    using Bellalin.Mobile.ViewModels.Operations.Elements;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Threading.Tasks;

    public abstract class FeatureToggleConfigurationChangeOperation<TAppConfig, TFeatureConfig> : 
        BaseViewModelOperation,
        IElementViewModelOperation<ElementViewModelOperationModel>
        where TAppConfig : class
        where TFeatureConfig : class
    {
        private const string FeatureConfigurationTitle = "Change Feature Toggles";
        private const string SaveActionName = "Save";
        private const string OkActionName = "Ok";
        private const string TogglesSavedMessage = "Toggles updated.";

        /// <summary>
        /// Filled in by CreateElements and relied on by FeatureToggled and SaveToggles, so neither
        /// can run before the form has been built.
        /// </summary>
        private TFeatureConfig _featureToggles;
        private IList<PropertyInfo> _featureToggleProperties;
        private PropertyInfo _featureToggleConfigProperty;

        private readonly IConfigurationChangeBehavior _configurationChangeBehavior;
        private readonly ITypeInspector _typeInspector;
        private readonly IExpressionInspector _expressionInspector;
        private readonly ISimplePopupPresenter _simplePopupPresenter;

        public FeatureToggleConfigurationChangeOperation(
            IConfigurationChangeBehavior configurationChangeBehavior,
            ITypeInspector typeInspector,
            IExpressionInspector expressionInspector,
            ISimplePopupPresenter simplePopupPresenter)
        {
            _configurationChangeBehavior = configurationChangeBehavior;
            _typeInspector = typeInspector;
            _expressionInspector = expressionInspector;
            _simplePopupPresenter = simplePopupPresenter;
        }

        public IList<ElementCollectionViewModel> CreateElements(ElementViewModelOperationModel context)
        {
            // Must be resolved before CreateFeatuteToggleElements, whose callback reads
            // _featureToggleConfigProperty to pull the toggle object out of the app configuration.
            _featureToggleConfigProperty = _expressionInspector.GetPropertyInfo(GetFeatureToggleConfigExpression());

            var elements =
                new List<ElementViewModel> { new ElementTextViewModel(FeatureConfigurationTitle, ElementTextStyle.Heading2) };

            elements.AddRange(CreateFeatuteToggleElements());

            elements.Add(new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<string>(SaveToggles),
                CallToActionStyleType.Primary,
                SaveActionName));

            return new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel { Elements = elements }
                };
        }

        protected abstract Expression<Func<TAppConfig, TFeatureConfig>> GetFeatureToggleConfigExpression();

        private List<ElementViewModel> CreateFeatuteToggleElements()
        {
            var toggleElements = new List<ElementViewModel>();
            _featureToggleProperties = _typeInspector.GetProperties<TFeatureConfig>();

            _configurationChangeBehavior.GetConfiguration<TAppConfig>(
                app =>
                    {
                        _featureToggles = _featureToggleConfigProperty.GetValue(app) as TFeatureConfig;

                        foreach (var featureToggleProperty in _featureToggleProperties)
                        {
                            // The type must be exactly bool, so bool? and other property types get
                            // no switch.
                            if (featureToggleProperty.PropertyType == typeof(bool))
                            {
                                // Convert.ToBoolean returns false for a null value.
                                var propertyValue = Convert.ToBoolean(featureToggleProperty.GetValue(_featureToggles));
                                // The property name is both the label and the switch's
                                // DataContext, and FeatureToggled uses the DataContext to find the
                                // property again.
                                toggleElements.Add(new ElementSwitchInputViewModel(featureToggleProperty.Name, propertyValue, FeatureToggled, featureToggleProperty.Name));
                            }
                        }
                    });

            return toggleElements;
        }

        private Task FeatureToggled(ElementSwitchInputViewModel elementSwitchInputViewModel, bool? toggleState)
        {
            // Single throws unless exactly one listed property has the switch's name.
            var toggleToUpdate =
                _featureToggleProperties.Single(prp => prp.Name == elementSwitchInputViewModel.DataContext);

            // A null switch state is stored as false.
            toggleToUpdate.SetValue(_featureToggles, toggleState ?? false);

            return Task.CompletedTask;
        }

        private Task SaveToggles(string context)
        {
            _configurationChangeBehavior.UpdateConfiguration<TAppConfig>(
                app =>
                    {
                        // The edited toggle object is set back through the same property the
                        // subclass expression selected.
                        _featureToggleConfigProperty.SetValue(app, _featureToggles);
                    });

            // The confirmation is shown without waiting on the update call above.
            _simplePopupPresenter.ShowAlert(new AlertViewModel
                {
                    Message = TogglesSavedMessage,
                    NeutralAction = new Tuple<string, IAsyncCommand>(
                        OkActionName,
                        new NonMvvmCrossAsyncCommand(() =>
                            {
                                _simplePopupPresenter.DismissAlert();
                                return Task.CompletedTask;
                            }))
                });

            return Task.CompletedTask;
        }
    }
}
