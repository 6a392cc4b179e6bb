/*
 * Registers the Android binding function builders with the application container. Each
 * registration pairs IBindingFunctionBuilder<T>, closed over one view type, with the class that
 * builds bindings for that view. The keys cover platform widgets such as Button, EditText,
 * TextView, ProgressBar, LinearLayout and ViewPager2, the custom Element views, a pie chart view
 * and the base Android View. The open-hours builder's constructor takes an IExpressionInspector,
 * so resolving it depends on the container being able to supply one. To make a new view type
 * bindable, write a builder for it and add its registration here.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Charts;
using Bellalin.Mobile.Views.Droid.Mvx.Binding;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding.Injection.Module
{
    public class Module : IModule
    {
        #region Implementation of IModule

        /// <summary>
        /// Each registration gives only an interface type and an implementation type; no instance
        /// or factory is passed.
        /// </summary>
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // The key is the AndroidX AppCompat ActionBar, which is a different type from the
            // framework ActionBar, so each would need its own registration.
            container.RegisterType<IBindingFunctionBuilder<AndroidX.AppCompat.App.ActionBar>,
                ActionBarBindingFunctionBuilder>();
            // Android widget types are fully qualified because no using directive imports their
            // namespaces.
            container.RegisterType<IBindingFunctionBuilder<Android.Widget.Button>, ButtonBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<Android.Widget.EditText>,
                EditTextBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementActionView>,
                ElementActionViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementBannerView>,
                ElementBannerViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementCheckBoxView>,
                ElementCheckBoxViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementContextualInfoView>,
                ElementContextualInfoViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementContextualNotificationView>,
                ElementContextualNotificationViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementDateInputView>,
                ElementDateInputViewBindingFunctionBuilder>();
            // ElementDetailsActionView sits in the Details sub-namespace, which the usings do not
            // import, so its name is qualified.
            container.RegisterType<IBindingFunctionBuilder<Presentation.Droid.Elements.Details.ElementDetailsActionView>,
                ElementDetailsActionViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementExpandableView>,
                ElementExpandableViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementFreeTextInputView>,
                ElementFreeTextInputViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementImageView>,
                ElementImageViewBindingFunctionBuilder>();
            // Builder names do not always follow the view names: this one and the step counter
            // builder drop the View suffix, so look them up by key type rather than by name.
            container.RegisterType<IBindingFunctionBuilder<ElementLargeActionView>,
                ElementLargeActionBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementLinksView>,
                ElementLinksViewBindingFunctionBuilder>();
            // This line pairs the open-hours view with its builder, which throws BindingException
            // for any target that is not an ElementOpenHoursViewModel property.
            container.RegisterType<IBindingFunctionBuilder<ElementOpenHoursView>,
                ElementOpenHoursViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementPickerView>,
                ElementPickerViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementPickerWithTextAndIconView>,
                ElementPickerWithTextAndIconViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementPrioritizedTitleValueView>,
                ElementPrioritizedTitleValueViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementProgressIndicatorView>,
                ElementProgressIndicatorViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementProjectionTableView>,
                ElementProjectionTableViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementRoundelView>,
                ElementRoundelViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementSegmentedControlView>,
                ElementSegmentedControlViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementStepCounterView>,
                ElementStepCounterBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementSwitchInputView>,
                ElementSwitchInputViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementTelephoneInputView>,
                ElementTelephoneInputViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementTextActionView>,
                ElementTextActionViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementTextInputView>,
                ElementTextInputViewBindingFunctionBuilder>();
            // ElementTextView and the Android TextView are separate keys with separate builders,
            // even though both names end in TextView.
            container.RegisterType<IBindingFunctionBuilder<ElementTextView>, ElementTextViewBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<ElementTitleValueWithActionView>,
                ElementTitleValueWithActionViewBindingFunctionBuilder>();
            // Group is the AndroidX ConstraintLayout helper, named in full like the other platform
            // types.
            container.RegisterType<IBindingFunctionBuilder<AndroidX.ConstraintLayout.Widget.Group>,
                GroupBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<Android.Widget.LinearLayout>,
                LinearLayoutBindingFunctionBuilder>();
            // PieChartView comes from the Presentation.Droid.Charts namespace imported above, not
            // from the Elements namespace.
            container.RegisterType<IBindingFunctionBuilder<PieChartView>, PieChartBindingFunctionBuilder>();

            container.RegisterType<IBindingFunctionBuilder<Android.Widget.ProgressBar>,
                ProgressBarBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<Android.Widget.TextView>, TextViewBindingFunctionBuilder>();
            // The key is the base Android View type. Because every registration names an exact
            // closed generic type, this key is distinct from the ones for Button, TextView and the
            // other View subclasses.
            container.RegisterType<IBindingFunctionBuilder<Android.Views.View>,
                ViewVisibilityBindingFunctionBuilder>();
            container.RegisterType<IBindingFunctionBuilder<AndroidX.ViewPager2.Widget.ViewPager2>,
                ViewPagerBindingFunctionBuilder>();
        }

        #endregion
    }
}
