/*
 * Builds the Android screen section where the user manages pension beneficiaries. The constructor
 * inflates a layout and caches its child views, and SetUp then wires them to a child view model.
 * Some pieces are set once from view-model properties: the progress indicator, the description
 * text, the info notification, the add button and the footer continue action. Others follow the
 * view model through the binding builder and binder: the beneficiary list, the banner, the footer
 * percentage text, the footer error and the add button's visibility. The constructor must run
 * before SetUp, because SetUp uses the fields found after inflation.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    public class ManageBeneficiariesChildView : ConstraintLayout
    {
        /// <summary>
        /// Upper limit on beneficiaries: when the bound count reaches this value,
        /// ShowAddBeneficiariesAction hides the add button.
        /// </summary>
        private const int BeneficiaryCount = 4;
        private readonly ElementBannerView _bannerView;
        private readonly ElementProgressIndicatorView _progressIndicator;
        private readonly TextView _labelDescription;
        private readonly ElementContextualNotificationView _maxBeneficiariesInfo;
        private readonly ElementInputFormActionView _buttonAdd;
        private readonly LinearLayout _beneficiariesContainer;
        private readonly ManageBeneficiariesFooterView _viewFooter;
        /// <summary>
        /// Each shorter constructor passes null attributes and zero style values down the chain, so
        /// all four end in the last one, which inflates the layout and looks up the children.
        /// </summary>
        public ManageBeneficiariesChildView(Context context)
            : this(context, null)
        {
        }

        public ManageBeneficiariesChildView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public ManageBeneficiariesChildView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {
        }

        public ManageBeneficiariesChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Inflating with this view as root attaches the layout's views to this
            // ConstraintLayout, so the FindViewById calls below search the inflated content and
            // return null for any id the layout lacks.
            Inflate(
                context,
                Resource.Layout.manage_beneficiaries_child_view,
                this);

            _bannerView = FindViewById<ElementBannerView>(Resource.Id.BannerView);
            _progressIndicator = FindViewById<ElementProgressIndicatorView>(Resource.Id.ProgressIndicatorView);
            _labelDescription = FindViewById<TextView>(Resource.Id.LabelDescription);
            _maxBeneficiariesInfo = FindViewById<ElementContextualNotificationView>(Resource.Id.ContextualStatusView);
            _buttonAdd = FindViewById<ElementInputFormActionView>(Resource.Id.ButtonAdd);
            _beneficiariesContainer = FindViewById<LinearLayout>(Resource.Id.BeneficiariesContainer);
            _viewFooter = FindViewById<ManageBeneficiariesFooterView>(Resource.Id.FooterView);
        }

        /// <summary>
        /// Connects the cached views to the view model and is meant to be called after
        /// construction. Values read directly here are applied once, while the bindings keep the
        /// container, banner, footer text, footer error and add button in step with later
        /// view-model changes.
        /// </summary>
        public void SetUp(IManageBeneficiariesChildViewModel childViewModel, IBindingBuilder bindingBuilder, IBinder binder)
        {
            _progressIndicator.SetUp(childViewModel.ProgressIndicatorViewModel);
            _labelDescription.Text = PensionStrings.ManageBeneficiariesDescription;
            _maxBeneficiariesInfo.SetUp(childViewModel.InformationContextualNotificationViewModel);
            _buttonAdd.SetUp(childViewModel.AddActionViewModel);
            _viewFooter.SetUpAction(childViewModel.ContinueActionViewModel);
            // The beneficiaries container is driven by the BeneficiariesElements property through
            // the builder registered for LinearLayout with this view-model type.
            bindingBuilder
                .Using<LinearLayout, IManageBeneficiariesChildViewModel>()
                .Bind(_beneficiariesContainer)
                .To(childViewModel, vm => vm.BeneficiariesElements)
                .Apply();

            bindingBuilder
                .Using<ElementBannerView, IManageBeneficiariesChildViewModel>()
                .Bind(_bannerView)
                .To(childViewModel, vm => vm.BannerViewModel)
                .Apply();

            binder.BindPropertyToProperty<IManageBeneficiariesChildViewModel, ManageBeneficiariesFooterView, string>(
                new PropertyToPropertyBindingDescription<IManageBeneficiariesChildViewModel, ManageBeneficiariesFooterView, string>
                {
                    DestinationObject = _viewFooter,
                    SourceObject = childViewModel,
                    SourcePropertyExpression = vm => vm.AllocationTotalPercentage,
                    DestinationPropertyExpression = v => v.PercentageText
                });

            // Each change of FooterError is passed to UpdateError, which shows or hides the footer
            // error.
            binder.BindPropertyToAction<IManageBeneficiariesChildViewModel, string>(
                new PropertyToActionBindingDescription<IManageBeneficiariesChildViewModel, string>
                {
                    Action = UpdateError,
                    SourceObject = childViewModel,
                    SourcePropertyExpression = vm => vm.FooterError
                });

            _viewFooter.SetUpAction(childViewModel.ContinueActionViewModel);
            binder.BindPropertyToProperty<IManageBeneficiariesChildViewModel, ManageBeneficiariesFooterView, string>(
                new PropertyToPropertyBindingDescription<IManageBeneficiariesChildViewModel, ManageBeneficiariesFooterView, string>
                {
                    DestinationObject = _viewFooter,
                    SourceObject = childViewModel,
                    SourcePropertyExpression = vm => vm.AllocationTotalPercentage,
                    DestinationPropertyExpression = v => v.PercentageText
                });

            // Each change of BeneficiariesElementsCount runs ShowAddBeneficiariesAction to toggle
            // the add button.
            binder.BindPropertyToAction<IManageBeneficiariesChildViewModel, int?>(
                new PropertyToActionBindingDescription<IManageBeneficiariesChildViewModel, int?>
                {
                    Action = ShowAddBeneficiariesAction,
                    SourceObject = childViewModel,
                    SourcePropertyExpression = vm => vm.BeneficiariesElementsCount
                });
        }

        private void ShowAddBeneficiariesAction(int? elements)
        {
            // This is a lifted comparison on a nullable int, so a null count compares false and
            // leaves the button visible. With the limit of 4, counts 0 to 3 show it, and 4 or more
            // hide it as Gone, so it takes no layout space.
            _buttonAdd.Visibility = elements >= BeneficiaryCount ?
                ViewStates.Gone :
                ViewStates.Visible;
        }

        private void UpdateError(string errorMessage)
        {
            // A null or empty message hides the footer error, and any other text is shown as the
            // error.
            if (errorMessage.IsNullOrEmpty())
            {
                _viewFooter.HideError();
            }
            else
            {
                _viewFooter.ShowError(errorMessage);
            }
        }
    }
}
